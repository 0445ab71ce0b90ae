/*
 * Starts the native SDK on Android. Init moves onto the Android UI thread and calls LGSDKCore.init
 * with the activity and a Java proxy that holds the two C# handlers. The native side answers on
 * its own thread, and the proxy posts either a filled LGInitSuccessInfo or the failure code and
 * message to Unity's main thread.
 */
using System;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Android SDK 初始化
    /// </summary>
    public class LGAndroidCoreInit : LGAbsCoreInit
    {
        public override void Init(Action<LGInitSuccessInfo> successCallBack, Action<int, string> failCallBack)
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                LGAndroidCoreObjectFactory.LGSDKCore.CallStatic("init", LGAndroidCoreObjectFactory.GetActivity(),
                    new InitCallback(successCallBack, failCallBack));
            });
        }

        private sealed class InitCallback : AndroidJavaProxy
        {
            private readonly Action<LGInitSuccessInfo> _onSuccess;

            private readonly Action<int, string> _onFail;

            public InitCallback(Action<LGInitSuccessInfo> onSuccess, Action<int, string> onFail) : base(
                "com.ss.union.game.sdk.core.init.callback.LGSdkInitCallback")
            {
                _onSuccess = onSuccess;
                _onFail = onFail;
            }

            /// <summary>
            /// The four identifiers are captured here and copied into LGInitSuccessInfo only when
            /// the posted task runs.
            /// </summary>
            public void onInitSuccess(string deviceId, string installId, string ssId, string userUniqueId)
            {
                UnityDispatcher.PostTask(() =>
                {
                    _onSuccess?.Invoke(new LGInitSuccessInfo()
                    {
                        DeviceID = deviceId, InstallID = installId, SsID = ssId, UserUniqueID = userUniqueId
                    });
                }, UnityDispatcher.TaskTag.Other);
            }

            /// <summary>
            /// Failure builds no info object; the handler receives the raw code and message.
            /// </summary>
            public void onInitFailed(int code, string message)
            {
                UnityDispatcher.PostTask(() => { _onFail?.Invoke(code, message); }, UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
