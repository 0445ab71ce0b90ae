/*
 * The contract for operations notices. QueryCount reports through the query-count callbacks, and
 * OpenWindow reports through the open callbacks. The callbacks are settable properties rather than
 * events, so assigning a callback replaces the previous handler instead of adding to it.
 */
using System;

namespace FenvaDex.Union.Announcement
{
    /// <summary>
    /// 运营通知
    /// </summary>
    
    public interface IAnnouncement
    {
        #region Callback

        #region OpenSuccess

        /// <summary>
        /// 公告拉起成功的回调
        /// </summary>
        Action OnOpenSuccess { get; set; }

        #endregion
        
        #region OpenFail

        /// <summary>
        /// 公告拉起失败的回调
        /// </summary>
        Action<LGAnnouncementError> OnOpenFail { get; set; }
        
        #endregion
        
        #region QueryCountSuccess

        /// <summary>
        /// 公告查询个数成功的回调
        /// </summary>
        Action<LGAnnouncementCountModel> OnQueryCountSuccess { get; set; }
        
        #endregion
        
        #region QueryCountFailure

        /// <summary>
        /// 公告查询个数失败的回调
        /// </summary>
        Action<LGAnnouncementError> OnQueryCountFail { get; set; }
        
        #endregion
        
        #region Close

        /// <summary>
        /// This callback takes no parameters, unlike the open and query callbacks, which carry a
        /// model or an error.
        /// </summary>
        Action OnClose { get; set; }

        #endregion
        #endregion

        #region Method
        /// <summary>
        /// 查询运营通知个数
        /// </summary>
        void QueryCount();
        
        /// <summary>
        ///  打开运营通知窗口
        /// </summary>
        void OpenWindow();

        #endregion
    }
}
