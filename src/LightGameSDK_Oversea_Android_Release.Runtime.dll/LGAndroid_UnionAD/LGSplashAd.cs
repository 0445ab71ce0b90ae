/*
 * Abstract splash ad that a caller loads with LGSplashAdRequestParams and then shows. Outcomes are
 * reported through public Action fields that the caller assigns and subclasses invoke. They cover
 * load results, a timeout, visibility, clicks, closes, show failures and skip clicks. Dispose and
 * the finalizer both route into one guarded private method, and subclasses override the two hooks
 * to free their resources.
 */
using System;
using FenvaDex.Union;
using UnityEngine;
namespace FenvaDex.Union
{
    public abstract class LGAbsSplashAd :IDisposable
    {
        /// <summary>
        /// 加载开屏广告
        /// </summary>
        public abstract void LoadSplashAd(LGSplashAdRequestParams requestParams);

        public abstract void ShowSplashAd();
        
        #region AD IL2CPP Issue

        public Action<int,string> OnLoadError;
        
        public Action OnSplashAdLoaded;
        
        public Action AndroidOnTimeout;
        /// <summary>
        /// OnAdShow
        /// </summary>
        public Action OnWillVisible_Interaction;
        /// <summary>
        /// OnAdClicked
        /// </summary>
        public Action OnDidClick_Interaction;
        /// <summary>
        /// OnAdClose
        /// </summary>
        public Action OnDidClose_Interaction;
        /// <summary>
        /// OnAdShowFail
        /// </summary>
        public Action<int,string> OnAdShowFail_Interaction;
        /// <summary>
        /// Android_OnSkipClick
        /// </summary>
        public Action Android_OnSkipClick_Interaction;
        
        #endregion
        
        #region IDisposable

        /// <summary>
        /// Guard that turns every Dispose after the first completed one into a no-op.
        /// </summary>
        private bool _disposed = false;
        protected virtual void DisposeUnmanagedResources()
        {
            // 释放 Unity 对象上不被 Unity 管理的本地资源
            Log.D("DisposeUnmanagedResources");
        }

        /// <summary>
        /// Reached only from Dispose, never from the finalizer, so managed objects may be released
        /// here.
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
        /// Runs only if Dispose was skipped, and then frees unmanaged resources only.
        /// </summary>
        ~LGAbsSplashAd()
        {
            Dispose(false);
        }


        // disposing 如果为true 释放模式， 为false时表示析构模式
        private void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }
            if (disposing)
            {
                DisposeManagedResources();
            }
            DisposeUnmanagedResources();
            // Set after both hooks, so a hook that throws leaves the object eligible for another
            // attempt.
            _disposed = true;
        }
        #endregion
    }
}
