/*
 * Abstract full-screen video ad, marked obsolete in favor of the interstitial ad. A caller loads
 * it with request params, checks IsReady, then shows it, optionally with scene params. Outcomes
 * come back through the public Action fields, which the caller assigns and subclasses invoke; they
 * are null until assigned. Dispose and the finalizer both go through one private method guarded by
 * a flag, and subclasses override the two protected hooks.
 */
using System;
using FenvaDex.Union;
using UnityEngine;
namespace FenvaDex.Union
{
    [System.Obsolete("请使用InterstitialAd替代", false)]
    public abstract class LGAbsFullScreenVideoAd:IDisposable
    {
        /// <param name="fullScreenVideoAdRequestParams">请求参数</param>
        public abstract void LoadFullScreenAd(LGFullScreenVideoAdRequestParams fullScreenVideoAdRequestParams);
        public abstract void ShowFullScreenAd();
        
        public abstract void ShowFullScreenAd(LGShowAdParams adShowParam);
        
        public abstract bool IsReady();
        
        #region AD IL2CPP Issue

        public Action<int,string> OnLoadError;
        
        public Action OnFullScreenVideoAdLoaded;
        
        public Action OnFullScreenVideoAdCached;

        /// <summary>
        /// OnAdShow
        /// </summary>
        public Action OnAdShow_Interaction;
        
        /// <summary>
        ///OnAdShowFail
        /// </summary>
        public Action<int,string> OnAdShowFail_Interaction;
        
        /// <summary>
        /// OnVideoError
        /// </summary>
        public Action OnVideoError_Interaction;
        
        /// <summary>
        ///OnAdClicked
        /// </summary>
        public Action OnVideoAdClick_Interaction;
        
        /// <summary>
        ///OnAdClose
        /// </summary>
        public Action OnAdClose_Interaction;
        
        /// <summary>
        ///OnVideoComplete
        /// </summary>
        public Action OnVideoComplete_Interaction;

        /// <summary>
        /// OnSkippedVideo
        /// </summary>
        public Action OnSkippedVideo_Interaction;

        #endregion

        #region IDisposable

        private bool _disposed = false;
        
        /// <summary>
        /// Runs for both Dispose and finalization, so overrides must not touch other managed
        /// objects, which may already be collected when the finalizer calls this.
        /// </summary>
        protected virtual void DisposeUnmanagedResources()
        {
            Log.D("DisposeUnmanagedResources");
        }
        
        /// <summary>
        /// Reached only through Dispose, never from the finalizer, so overrides may release other
        /// managed objects here.
        /// </summary>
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
        
        /// <summary>
        /// Runs only when Dispose was never called, since Dispose suppresses finalization; it
        /// passes false, so only the unmanaged hook runs.
        /// </summary>
        ~LGAbsFullScreenVideoAd()
        {
            Dispose(false);
        }


        // disposing 如果为true 释放模式， 为false时表示析构模式
        private void Dispose(bool disposing)
        {
            // Turns every call after the first completed one into a no-op, so the hooks run at
            // most once through this method.
            if (_disposed)
            {
                return;
            }

            // 如果是true 则进入释放模式
            if (disposing)
            {
                DisposeManagedResources();
            }

            // 释放当前对象的非托管资源
            DisposeUnmanagedResources();
            // Set only after both hooks return; if a hook throws, the flag stays false and a later
            // Dispose runs the hooks again.
            _disposed = true;
        }
        #endregion
    }
}
