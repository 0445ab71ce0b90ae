/*
 * Completes core initialisation in the Unity editor without any native call. It always reports
 * success with a fixed editor-only DeviceID text and never invokes failCallBack.
 */
using System;

namespace FenvaDex.Union.Core.Scripts.Dummy.CoreInit
{
    public class LGEditorCoreInit : LGAbsCoreInit
    {
        public override void Init(Action<LGInitSuccessInfo> successCallBack, Action<int, string> failCallBack)
        {
            LGInitSuccessInfo lgInitSuccessInfo = new LGInitSuccessInfo();

            lgInitSuccessInfo.DeviceID = $"Editor 模拟测试,以真机为准";

            successCallBack?.Invoke(lgInitSuccessInfo);
        }
    }
}
