/*
 * Wraps the Android announcement implementation as a shared service. The constructor assigns
 * forwarding lambdas to the implementation's callback members, so results from QueryCount and
 * OpenWindow come out as this class's events. The events are read when each result arrives, so
 * handlers added after construction still receive it.
 */
using System;

#pragma warning disable CS0067
namespace FenvaDex.Union.Announcement
{
    public class LGAnnouncementService : Singeton<LGAnnouncementService>
    {
        private readonly IAnnouncement _announcement;

        public LGAnnouncementService()
        {
            _announcement = new LGAndroidAnnouncement();

            // Assignment, not +=, replaces whatever callback the implementation held before.
            _announcement.OnQueryCountSuccess = model => { OnQueryCountSuccess?.Invoke(model); };

            _announcement.OnQueryCountFail = error => { OnQueryCountFail?.Invoke(error); };

            _announcement.OnOpenSuccess = () => { OnOpenSuccess?.Invoke(); };

            _announcement.OnOpenFail = error => { OnOpenFail?.Invoke(error); };


            _announcement.OnClose = () => { OnClose?.Invoke(); };
        }

        public event Action<LGAnnouncementCountModel> OnQueryCountSuccess;
        public event Action<LGAnnouncementError> OnQueryCountFail;

        public event Action OnOpenSuccess;
        public event Action<LGAnnouncementError> OnOpenFail;


        public event Action OnClose;

        /// <summary>
        /// 获取公告的数量
        /// </summary>
        public void QueryCount()
        {
            _announcement.QueryCount();
        }

        /// <summary>
        /// 打开公告窗口
        /// </summary>
        public void OpenWindow()
        {
            _announcement.OpenWindow();
        }
    }
}
