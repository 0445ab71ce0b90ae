/*
 * Connects real-name and anti-addiction features to the dev kit's real-name manager. Init
 * registers two global Java callbacks, after which manager events go to the static delegates
 * AntiAddictionCallback, GlobalRealNameSuccessCallback and GlobalRealNameFailCallback. Those
 * delegates are read when each event arrives, so they can be assigned after Init.
 * FetchDeviceRealName instead passes a one-off proxy carrying the caller's own delegates. Each
 * proxy forwards through UnityDispatcher.PostTask, and the real-name proxies log rather than post
 * when their delegate is missing.
 */
using System;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Android 实名相关
    /// </summary>
    public class LGAndroidRealName : LGAbsRealName
    {
        /// <summary>
        /// Fetched from the dev kit once, when the class's static fields are first initialized, and
        /// shared by every instance.
        /// </summary>
        private static AndroidJavaObject RealNameManager = LGAndroidDevKitObjectFactory.LGSDKDevKit.CallStatic<AndroidJavaObject>("getRealNameManager");

        public override void FetchDeviceRealName(Action<bool, bool> onSuccess = null, Action<int, string> onFail = null)
        {
            RealNameManager.Call("fetchDeviceRealName", new LGCheckDeviceRealNameCallback(onSuccess, onFail));
        }

        /// <summary>
        /// Marked obsolete with the error flag set, so any call to it fails to compile; the body is
        /// empty.
        /// </summary>
        [Obsolete("当使用账号体系时,实名认证会在登录成功时自动调用,当不使用账号体系时,实名认证会在初始化完成时,自动调用.故不再保留主动触发实名认证的接口",
            true)]
        public override void RealNameAuth()
        {
        }

        public override void Init()
        {
           RealNameManager.Call("setAntiAddictionGlobalCallback",new AntiAddictionGlobalCallback());
           RealNameManager.Call("setGlobalRealNameAuthCallback",new LGRealNameGlobalCallback());
        }

        /// <summary>
        /// Serves a single fetch. It implements the same Java real-name interface as the global
        /// callback but carries per-call delegates.
        /// </summary>
        private class LGCheckDeviceRealNameCallback : AndroidJavaProxy
        {
            private Action<bool, bool> _onSuccess = null;
            private Action<int, string> _onFail = null;

            public LGCheckDeviceRealNameCallback(Action<bool, bool> onSuccess = null, Action<int, string> onFail = null)
                : base(LGAndroidDevKitObjectFactory.Interface_RealName_Callback)
            {
                _onSuccess = onSuccess;
                _onFail = onFail;
            }

            public void onSuccess(bool isRealNameValid, bool isAdult, AndroidJavaObject androidJavaObject)
            {
                if (_onSuccess != null)
                {
                    UnityDispatcher.PostTask(() => { _onSuccess(isAdult, isRealNameValid); },
                        UnityDispatcher.TaskTag.Other);
                }
                else
                {
                    // With no success delegate the result is only logged and then dropped.
                    Log.D("_onSuccess is null");
                }
            }

            public void onFail(int errorCode, string errorMsg)
            {
                if (_onFail != null)
                {
                    UnityDispatcher.PostTask(() => { _onFail(errorCode, errorMsg); }, UnityDispatcher.TaskTag.Other);
                }
                else
                {
                    Log.D("_onFail is null");
                }
            }
        }

        private sealed class AntiAddictionGlobalCallback : AndroidJavaProxy
        {
            public AntiAddictionGlobalCallback() : base(LGAndroidDevKitObjectFactory
                .Interface_AntiAddiction_Global_Callback)
            {
            }

            public void onTriggerAntiAddiction()
            {
                // The static delegate is read only when the posted task runs; if it is null,
                // nothing happens.
                UnityDispatcher.PostTask(() => { AntiAddictionCallback?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }
        }


        private sealed class LGRealNameGlobalCallback : AndroidJavaProxy
        {
            public LGRealNameGlobalCallback() : base(LGAndroidDevKitObjectFactory.Interface_RealName_Callback)
            {
            }

            public void onSuccess(bool isRealNameValid, bool isAdult, AndroidJavaObject androidRewardInfo)
            {
                if (GlobalRealNameSuccessCallback != null)
                {
                    // Stays null when the Java side sends no reward info, and the global success
                    // delegate then receives null.
                    LGRealNameRewardInfo cSharpRewardInfo = null;
                    if (androidRewardInfo != null)
                    {
                        cSharpRewardInfo = new LGRealNameRewardInfo();
                        // Each field is copied from the Java object now, before posting, so the
                        // posted task uses only the C# copy.
                        cSharpRewardInfo.AwardEnable = androidRewardInfo.Get<bool>("awardEnable");
                        cSharpRewardInfo.AwardName = androidRewardInfo.Get<string>("awardName");
                        cSharpRewardInfo.AwardIcon = androidRewardInfo.Get<string>("awardIcon");
                        cSharpRewardInfo.AwardCustomInfo = androidRewardInfo.Get<string>("awardCustomInfo");
                        cSharpRewardInfo.AwardBanner = androidRewardInfo.Get<string>("awardBanner");
                        cSharpRewardInfo.AwardNameForBanner = androidRewardInfo.Get<string>("awardNameForBanner");
                    }

                    UnityDispatcher.PostTask(() => { GlobalRealNameSuccessCallback(isAdult, cSharpRewardInfo); },
                        UnityDispatcher.TaskTag.Other);
                }
                else
                {
                    Log.D("GlobalRealNameSuccessCallback is null");
                }
            }

            public void onFail(int errorCode, string errorMsg)
            {
                // Code and message pass through unchanged; with no delegate the failure is only
                // logged.
                if (GlobalRealNameFailCallback != null)
                {
                    UnityDispatcher.PostTask(() => { GlobalRealNameFailCallback(errorCode, errorMsg); },
                        UnityDispatcher.TaskTag.Other);
                }
                else
                {
                    Log.D("GlobalRealNameFailCallback is null");
                }
            }
        }
    }
}
