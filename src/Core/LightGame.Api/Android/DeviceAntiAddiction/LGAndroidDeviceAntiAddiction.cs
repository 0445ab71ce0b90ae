/*
 * Bridges device anti-addiction to the Java device kit. Marking a device as verified is queued
 * through RunOnAndroidUIThread. The result callback is registered through a Java proxy, whose
 * integer result is translated to LGAntiAddictionStateResult inside a task posted to
 * UnityDispatcher.
 */
using UnityEngine;

namespace FenvaDex.Union.AntiAddiction
{
    public class LGAndroidDeviceAntiAddiction: IDeviceAntiAddiction
    {
        public void DealDeviceRealNameVerified()
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                LGAndroidDevKitObjectFactory.LGSDKDevKit.CallStatic("dealDeviceRealNameVerified");
            });
        }
        
        public void SetAntiAddictionStateResultCallBack(System.Action<LGAntiAddictionStateResult> callback)
        {
            // Unlike DealDeviceRealNameVerified, this static call runs on the calling thread, not
            // inside RunOnAndroidUIThread.
            LGAndroidDevKitObjectFactory.LGSDKDevKit.CallStatic("setLGAntiAddictionResultCallback", new AntiAddictionCallBack(callback));
        }

        private class AntiAddictionCallBack : AndroidJavaProxy
        {
            private System.Action<LGAntiAddictionStateResult> _onResultCallback;
            
            public AntiAddictionCallBack(System.Action<LGAntiAddictionStateResult> onResultCallback)
                : base("com.ss.union.game.sdk.core.antiAddiction.callback.LGAntiAddictionResultCallback")
            {
                _onResultCallback = onResultCallback;
            }
            
            public void onTriggerAntiAddictionResult(int result)
            {
                UnityDispatcher.PostTask(()=>
                {
                    // Codes map 0 to NotInit, 1 to CanPlay and 2 to CannotPlay. For example, a
                    // result of 2 invokes the callback with LGAntiAddictionResultCannotPlay.
                    switch (result)
                    {
                        case 0:
                            _onResultCallback?.Invoke(LGAntiAddictionStateResult.LGAntiAddictionResultNotInit);
                            break;
                        case 1:
                            _onResultCallback?.Invoke(LGAntiAddictionStateResult.LGAntiAddictionResultCanPlay);
                            break;
                        case 2:
                            _onResultCallback?.Invoke(LGAntiAddictionStateResult.LGAntiAddictionResultCannotPlay);
                            break;
                        default:
                            // Any other code throws inside the posted task, so the exception
                            // surfaces where the dispatcher runs it rather than in the Java
                            // callback. In that case the callback is not invoked.
                            throw new System.Exception("主动触发实名防沉迷逻辑异常");
                    }
                },UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
