/*
 * Shared privacy-settings service. The constructor builds the Android backend and assigns
 * callbacks that re-raise its show and close notifications as this class's events.
 * OpenPersonalPrivacySettingsWindow forwards to that backend.
 */
using System;

namespace FenvaDex.Union.PersonalPrivacySetting
{
    public class LGPersonalPrivacySettingService : Singeton<LGPersonalPrivacySettingService>
    {
        private readonly IPersonalPrivacySetting _setting;

        public LGPersonalPrivacySettingService()
        {
            _setting = new LGAndroidPersonalPrivacySetting();
            // Assignment replaces any callback the backend held before.
            _setting.OnClose = () =>
            {
                OnClose?.Invoke();
            };
            _setting.OnShow = () =>
            {
                OnShow?.Invoke();
            };
            
        }

        public event Action OnShow;
        public event Action OnClose;
        
        /// <summary>
        /// 打开隐私设置界面
        /// </summary>
        public void OpenPersonalPrivacySettingsWindow()
        {
            _setting.OpenPersonalPrivacySettingsWindow();
        }
    }
}
