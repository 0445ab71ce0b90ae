/*
 * Editor device-info backend with empty methods. Neither onSuccess nor onFail is ever called, so
 * an editor caller never receives a result.
 */
using System;
using System.Collections.Generic;

#pragma warning disable CS0067
namespace FenvaDex.Union.DevKit.Scripts.Dummy.DeviceInfo
{
    public class LGEditorDeviceInfo : LGAbsDeviceInfo
    {
        public override void QueryDevicePrivacyInfo(Action<Dictionary<string, object>> onSuccess, Action<int, string> onFail)
        {
            
        }
        public override void CloseDeviceInfo(Action<string> onSuccess, Action<int, string> onFail)
        {
            
        }
    }
}
