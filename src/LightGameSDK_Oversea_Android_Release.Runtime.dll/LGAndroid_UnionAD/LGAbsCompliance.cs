/*
 * Defines the data for game punishments and the abstract compliance service that requests them for
 * a role and reports how one was handled. Results come back through four static delegates, one for
 * each success or failure of the two calls. The class follows the standard dispose pattern:
 * Dispose and the finalizer both go through one private method that runs cleanup at most once.
 */
using System;

namespace FenvaDex.Union
{
    /// <summary>
    /// 游戏处罚信息
    /// </summary>
    public class LGGPPunishmentInfo
    {
        public int punishId;
        public string punishName;
        public int recordId;
        public string extraInfo;
        public string reason;
        public long startTimestamp;
        public long endTimestamp;
        public string tips;
    }

    public class LGGPPunishmentList
    {
        public LGGPPunishmentInfo[] punishmentList;
    }

    /// <summary>
    /// 合规: 游戏处罚
    /// </summary>
    public abstract class LGAbsCompliance : IDisposable
    {
        /// <summary>
        /// Static, so these are shared by every compliance instance rather than held per object.
        /// </summary>
        public static Action<LGGPPunishmentList> GPPunishmentRequestCallBack;

        public static Action<int, string> GPPunishmentRequestFailureCallBack;

        public static Action ReportGPPunishmentResultSuccessCallBack;

        public static Action<int, string> ReportGPPunishmentResultFailureCallBack;

        public abstract void RequestGPPunishmentWithRoleId(string roleId);

        public abstract void ReportGPPunishmentResult(int punishmentRecordId, LGGPPunishmentResultType resultType);

        #region IDisposable

        private bool _disposed = false;

        protected virtual void DisposeUnmanagedResources()
        {
            Log.D("DisposeUnmanagedResources");
        }

        protected virtual void DisposeManagedResources()
        {
            Log.D("DisposeManagedResources");
        }

        public void Dispose()
        {
            Dispose(true);
            // 告诉垃圾收集器不执行 Finalize 终结器 
            GC.SuppressFinalize(this);
        }

        ~LGAbsCompliance()
        {
            Dispose(false);
        }

        // disposing 如果为true 释放模式， 为false时表示析构模式
        private void Dispose(bool disposing)
        {
            // A repeated Dispose call returns here, so each cleanup hook runs at most once per
            // object.
            if (_disposed)
            {
                return;
            }

            // Managed cleanup runs only on an explicit Dispose; from the finalizer, other objects
            // may already be collected, so only unmanaged cleanup runs.
            if (disposing)
            {
                DisposeManagedResources();
            }

            DisposeUnmanagedResources();
            _disposed = true;
        }
        #endregion
    }
}
