/*
 * Bridges the announcement interface to an Android announcement service through Unity's Java
 * interop. Each call builds a proxy that implements a Java callback interface, capturing the
 * delegates then held in the properties, and passes it to the service. When the Java side calls
 * the proxy's methods, they hand their work to UnityDispatcher.PostTask instead of invoking the
 * delegates directly. QueryCount calls the service right away, while OpenWindow first moves to the
 * Android UI thread.
 */
using System;
using FenvaDex.Union.Announcement;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// 公告
    /// </summary>
    public class LGAndroidAnnouncement : IAnnouncement
    {
        public Action<LGAnnouncementCountModel> OnQueryCountSuccess { get; set; }

        public Action<LGAnnouncementError> OnQueryCountFail { get; set; }

        public Action OnOpenSuccess { get; set; }

        public Action<LGAnnouncementError> OnOpenFail { get; set; }

        public Action OnClose { get; set; }

        public void QueryCount()
        {
            // The delegates are read here, so assigning OnQueryCountSuccess or OnQueryCountFail
            // after this call does not change a query already in flight.
            QueryCountProxy queryCountProxy = new QueryCountProxy(OnQueryCountSuccess, OnQueryCountFail);
            LGAndroidDevKitObjectFactory.GetAnnouncementService().Call("queryCount", queryCountProxy);
        }

        public void OpenWindow()
        {
            // The proxy is built inside the UI-thread action, so it captures the delegates set
            // when the action runs, not when OpenWindow was called.
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                OpenWindowProxy proxy = new OpenWindowProxy(OnOpenSuccess, OnOpenFail, OnClose);
                LGAndroidDevKitObjectFactory.GetAnnouncementService().Call("openWindow", proxy);
            });
        }


        /// <summary>
        /// Interop reaches onSuccess and onFail by name, so they must keep the method names of the
        /// Java interface given to the base constructor.
        /// </summary>
        private sealed class QueryCountProxy : AndroidJavaProxy
        {
            private Action<LGAnnouncementCountModel> _onSuccess;

            private Action<LGAnnouncementError> _onFail;

            public QueryCountProxy(Action<LGAnnouncementCountModel> onSuccess, Action<LGAnnouncementError> onFail) : base(
                "com.ss.union.game.sdk.core.announcement.callback.LGQueryAnnouncementCountCallback")
            {
                _onSuccess = onSuccess;
                _onFail = onFail;
            }

            public void onSuccess(AndroidJavaObject obj)
            {
                UnityDispatcher.PostTask(() =>
                {
                    // The fields are read from the Java object only when the posted task runs. For
                    // example, unread_count 3 and total 10 give a model with UnreadCount 3 and
                    // TotalCount 10.
                    int unreadCount = obj.Get<int>("unread_count");
                    int totalCount = obj.Get<int>("total");
                    LGAnnouncementCountModel lgAnnouncementCountModel = new LGAnnouncementCountModel()
                    {
                        TotalCount = totalCount, UnreadCount = unreadCount
                    };
                    _onSuccess?.Invoke(lgAnnouncementCountModel);
                }, UnityDispatcher.TaskTag.Other);
            }

            public void onFail(int code, string message)
            {
                UnityDispatcher.PostTask(() =>
                {
                    // Code and message are wrapped unchanged into the error passed on; with no
                    // delegate the task does nothing.
                    LGAnnouncementError error = new LGAnnouncementError(code, message);
                    _onFail?.Invoke(error);
                }, UnityDispatcher.TaskTag.Other);
            }
        }

        /// <summary>
        /// Keeps three delegates because the Java window callback reports show, close and failure
        /// separately; show maps to OnOpenSuccess.
        /// </summary>
        private sealed class OpenWindowProxy : AndroidJavaProxy
        {
            private readonly Action _onOpenSuccess;

            private readonly Action<LGAnnouncementError> _onOpenFail;

            private readonly Action _onClose;

            public OpenWindowProxy(Action onSuccess, Action<LGAnnouncementError> onFail, Action onClose) : base(
                "com.ss.union.game.sdk.core.announcement.callback.LGAnnouncementWindowCallback")
            {
                _onOpenSuccess = onSuccess;
                _onOpenFail = onFail;
                _onClose = onClose;
            }

            public void onShow()
            {
                UnityDispatcher.PostTask(() => { _onOpenSuccess?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onClose()
            {
                UnityDispatcher.PostTask(() => { _onClose?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onFail(int code, string message)
            {
                UnityDispatcher.PostTask(() =>
                {
                    LGAnnouncementError error = new LGAnnouncementError(code, message);
                    _onOpenFail?.Invoke(error);
                }, UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
