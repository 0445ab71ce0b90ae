/*
 * Opens the Android personal privacy settings window. On the UI thread it wraps the current OnShow
 * and OnClose delegates in a Java callback proxy and hands it to the personal protection service.
 * The proxy posts each show or close event through UnityDispatcher.
 */
using System;
using UnityEngine;

namespace FenvaDex.Union
{
    public class LGAndroidPersonalPrivacySetting : Union.PersonalPrivacySetting.IPersonalPrivacySetting
    {
        public void OpenPersonalPrivacySettingsWindow()
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                // The delegates are read when the UI-thread action runs, so changing OnShow or
                // OnClose afterwards does not reach a window already opened.
                OpenWindowProxy proxy = new OpenWindowProxy(OnShow, OnClose);
                LGAndroidDevKitObjectFactory.GetPersonalProtectionService()
                    .Call("openPersonalPrivacySettingWindow", proxy);
            });
        }
            
        public Action OnShow {
            get; 
            set;
        }
            
        public Action OnClose {
            get; 
            set;
        }

        private sealed class OpenWindowProxy : AndroidJavaProxy
        {
            private readonly Action _onShow;

            private readonly Action _onClose;

            public OpenWindowProxy(Action onSuccess, Action onClose) : base(
                "com.ss.union.game.sdk.core.personalProtection.LGPersonalWindowCallback")
            {
                _onShow = onSuccess;
                _onClose = onClose;
            }

            public void onShow()
            {
                UnityDispatcher.PostTask(() => { _onShow?.Invoke();}, UnityDispatcher.TaskTag.Other);
            }

            public void onClose()
            {
                UnityDispatcher.PostTask(() => { _onClose?.Invoke();}, UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
