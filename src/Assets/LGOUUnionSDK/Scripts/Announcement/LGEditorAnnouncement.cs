/*
 * Stands in for the announcement service in the editor. One in-memory count starts at one total
 * and one unread, and QueryCount hands it to the success callback. OpenWindow raises open success,
 * marks everything read, then raises close.
 */
using System;
using FenvaDex.Union.Announcement;

namespace FenvaDex.Union
{
    /// <summary>
    /// 编辑器公告
    /// </summary>
    public class LGEditorAnnouncement : IAnnouncement
    {
        public Action OnClose { get; set; }

        public Action<LGAnnouncementCountModel> OnQueryCountSuccess { get; set; }

        public Action<LGAnnouncementError> OnQueryCountFail { get; set; }

        public Action OnOpenSuccess { get; set; }

        public Action<LGAnnouncementError> OnOpenFail { get; set; }

        /// <summary>
        /// The same object is passed on every query, so a model a caller keeps also shows
        /// OpenWindow's later reset of UnreadCount to zero.
        /// </summary>
        readonly LGAnnouncementCountModel model = new LGAnnouncementCountModel();

        public LGEditorAnnouncement()
        {
            model.TotalCount = 1;
            model.UnreadCount = 1;
        }

        public void QueryCount()
        {
            OnQueryCountSuccess?.Invoke(model);
        }

        public void OpenWindow()
        {
            OnOpenSuccess?.Invoke();
            model.UnreadCount = 0;
            OnClose?.Invoke();
        }

        public void Dispose()
        {
        }
    }
}
