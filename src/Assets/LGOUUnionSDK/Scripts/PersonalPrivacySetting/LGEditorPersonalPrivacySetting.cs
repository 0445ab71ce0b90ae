/*
 * Editor placeholder: opening the window does nothing, so neither OnShow nor OnClose is ever
 * raised.
 */
using System;
using FenvaDex.Union.PersonalPrivacySetting;

namespace FenvaDex.Union
{
    public class LGEditorPersonalPrivacySetting : IPersonalPrivacySetting
    {
        public Action OnShow { get; set; }

        public Action OnClose { get; set; }

        public void OpenPersonalPrivacySettingsWindow()
        {
        }
    }
}
