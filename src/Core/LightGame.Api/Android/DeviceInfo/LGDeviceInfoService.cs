/*
 * Shared wrapper that builds the Android device-info backend in its constructor and forwards both
 * queries with their callbacks unchanged. LGSDKDevKit.DeviceInfoService creates a new instance on
 * each access instead of using Singeton.
 */
using System;
using System.Collections.Generic;

namespace FenvaDex.Union
{
    public class LGDeviceInfoService : Singeton<LGDeviceInfoService>
    {
        private readonly LGAbsDeviceInfo _deviceInfo;

        public LGDeviceInfoService()
        {
            _deviceInfo = new LGAndroidDeviceInfo();
        }

        /// <summary>
        /// 查询设备隐私信息
        /// </summary>
        public void QueryDevicePrivacyInfo(Action<Dictionary<string, object>> onSuccess, Action<int, string> onFail)
        {
            _deviceInfo.QueryDevicePrivacyInfo(onSuccess, onFail);
        }

        /// <summary>
        /// 关闭设备信息
        /// </summary>
        public void CloseDeviceInfo(Action<string> onSuccess, Action<int, string> onFail)
        {
            _deviceInfo.CloseDeviceInfo(onSuccess, onFail);
        }
    }
}
