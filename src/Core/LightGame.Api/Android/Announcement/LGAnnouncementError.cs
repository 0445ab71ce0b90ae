/*
 * Holds an announcement failure's code and message as public mutable fields set by the
 * constructor. ToString joins them on two lines; for example, (404, "x") gives "code = 404 " and
 * then " message = x".
 */
using System;

#pragma warning disable CS0067
namespace FenvaDex.Union.Announcement
{
    public class LGAnnouncementError : EventArgs
    {
        /// <summary>
        /// 平台行为事件中系统级别Code
        /// </summary>
        public int Code;

        /// <summary>
        /// 平台行为事件中系统级别message
        /// </summary>
        public string Message;

        public LGAnnouncementError(int code, string message)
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
