/*
 * Holds a privacy-setting failure's code and message as public mutable fields. ToString joins them
 * on two lines; for example, (1, "err") gives "code = 1 " and then " message = err".
 */
using System;

namespace FenvaDex.Union.PersonalPrivacySetting
{
    public class LGPersonalPrivacySettingError : EventArgs
    {
        /// <summary>
        /// 平台行为事件中系统级别Code
        /// </summary>
        public int Code;

        /// <summary>
        /// 平台行为事件中系统级别message
        /// </summary>
        public string Message;

        public LGPersonalPrivacySettingError(int code, string message)
        {
            this.Code = code;
            this.Message = message;
        }

        public override string ToString()
        {
            return
                $"code = {Code} \n message = {Message}";
        }
    }
}
