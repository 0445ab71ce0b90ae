/*
 * Editor age tip with no native UI: OpenAgeTip raises OnShow and CloseAgeLevelHint raises OnClose
 * at once, on the caller's thread.
 */
using System;

namespace FenvaDex.Union.AgeLevel
{
    public class LGEditorAgeLevel : IAgeLevel
    {
        public event Action OnShow;
        public event Action OnClose;

        public void OpenAgeTip()
        {
            OnShow?.Invoke();
        }

        public void CloseAgeLevelHint()
        {
            OnClose?.Invoke();
        }
    }
}
