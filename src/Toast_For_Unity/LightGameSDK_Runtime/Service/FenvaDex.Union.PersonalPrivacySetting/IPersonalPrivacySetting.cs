/*
 * Opens the personalized-ad control window. It reports opening and closing through OnShow and
 * OnClose.
 */
using System;

namespace FenvaDex.Union.PersonalPrivacySetting
{
    /// <summary>
    /// SPM个性化广告API
    /// </summary>
    public interface IPersonalPrivacySetting
    {
        /// <summary>
        /// A settable property, so assigning it replaces any earlier handler.
        /// </summary>
        Action OnShow { get; set; }
        Action OnClose { get; set; }
        
        /// <summary>
        /// 拉起SPM个性化广告控制弹窗
        /// </summary>
        void OpenPersonalPrivacySettingsWindow();
    }
}
