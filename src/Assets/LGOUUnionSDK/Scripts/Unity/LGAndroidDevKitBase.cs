/*
 * Connects the DevKit base API to Android. Protocol pages and the age-limit tip are static calls
 * on LGAndroidDevKitObjectFactory.LGSDKDevKit. Sensitive-word checks go through the added-value
 * service object, with a VerifySensitiveWordsProxy as the listener. The proxy receives an int
 * result code from Java, maps it to SensitiveWordsEnum and hands it to the caller's action through
 * UnityDispatcher.
 */
using System;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Android DevKit 基础Api
    /// </summary>
    public class LGAndroidDevKitBase : LGAbsDevKitBase
    {
        public override void VerifySensitiveWords(string sensitiveWords, Action<SensitiveWordsEnum> verifyResult)
        {
            // A null callback ends the call before any Java work, so the text is never sent to the
            // service.
            if (verifyResult == null)
            {
                Log.D($"{nameof(verifyResult)} callback is null");
                return;
            }

            // The proxy keeps the callback and Java calls its onResult later, so the verdict
            // arrives asynchronously and not as a return value.
            VerifySensitiveWordsProxy verify = new VerifySensitiveWordsProxy(verifyResult);
            LGAndroidDevKitObjectFactory.GetAddedService().Call("verifySensitiveWords", sensitiveWords, verify);
        }

        public override void OpenUserProtocol()
        {
            LGAndroidDevKitObjectFactory.LGSDKDevKit.CallStatic("openUserProtocol");
        }

        public override void OpenPrivacyProtocol()
        {
            LGAndroidDevKitObjectFactory.LGSDKDevKit.CallStatic("openPrivacyProtocol");
        }

        public override void OpenIdentifyProtocol()
        {
            LGAndroidDevKitObjectFactory.LGSDKDevKit.CallStatic("openIdentifyProtocol");
        }

        public override string FetchAgeLimitTips()
        {
            // The string from the Java static method is returned as is; nothing is cached, so each
            // call crosses into Java again.
            return LGAndroidDevKitObjectFactory.LGSDKDevKit.CallStatic<string>("fetchAgeLimitTips");
        }
    }

    internal sealed class VerifySensitiveWordsProxy : AndroidJavaProxy
    {
        private readonly Action<SensitiveWordsEnum> _onResult;

        public VerifySensitiveWordsProxy(Action<SensitiveWordsEnum> onResult) : base(
            "com.ss.union.game.sdk.core.valueAdded.IOnVerifySensitiveWordsListener")
        {
            _onResult = onResult;
        }

        public void onResult(int res)
        {
            // The code mapping runs inside the posted task, not on the thread Java used to call
            // onResult.
            UnityDispatcher.PostTask(() =>
            {
                switch (res)
                {
                    case 1:
                        _onResult?.Invoke(SensitiveWordsEnum.PASS);
                        break;
                    case 2:
                        _onResult?.Invoke(SensitiveWordsEnum.SELF_SEESING);
                        break;
                    case 3:
                        _onResult?.Invoke(SensitiveWordsEnum.REJIECT);
                        break;
                    case -1:
                        _onResult?.Invoke(SensitiveWordsEnum.NET_ERROR);
                        break;
                    // Any code other than 1, 2, 3 or -1 throws inside the posted task rather than
                    // back into Java, and the callback is not invoked.
                    default:
                        throw new Exception("未正确匹配敏感词结果");
                }
            }, UnityDispatcher.TaskTag.Other);
        }
    }
}
