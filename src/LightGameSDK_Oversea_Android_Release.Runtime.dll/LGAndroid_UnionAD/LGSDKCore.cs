/*
 * Initializes the SDK core and, only after core init succeeds, starts DevKit and compliance, then
 * reports success to the caller.
 */
using System;

namespace FenvaDex.Union
{
    public static class LGSDKCore
    {
        /// <summary>
        /// 初始化 SDK (先在主线程创建回调派发器), 成功后启动 DevKit (实名回调, APM) 与合规处罚回调
        /// </summary>
        public static void Init(Action<LGInitSuccessInfo> success, Action<int, string> fail)
        {
            // Creates the dispatcher before core init, so callbacks queued during initialization
            // have somewhere to go.
            UnityDispatcher.Init();
            new LGAndroidCoreInit().Init(info =>
            {
                // DevKit and compliance start before the caller's success handler runs; failures
                // are passed straight to fail.
                LGSDKDevKit.Init();
                LGAndroidCompliance.Init();
                success?.Invoke(info);
            }, fail);
        }
    }
}
