/*
 * Carries the unread and total announcement counts. ToString prints them on two lines; for
 * example, 3 and 10 give "UnreadCount = 3" and then " TotalCount = 10".
 */
using System;

namespace FenvaDex.Union.Announcement
{
    public class LGAnnouncementCountModel : EventArgs
    {
        /// <summary>
        /// 未读数量
        /// </summary>
        public int UnreadCount;

        /// <summary>
        /// 总数量
        /// </summary>
        public int TotalCount;

        public override string ToString()
        {
            return
                $"UnreadCount = {this.UnreadCount}\n TotalCount = {this.TotalCount}";
        }
    }
}
