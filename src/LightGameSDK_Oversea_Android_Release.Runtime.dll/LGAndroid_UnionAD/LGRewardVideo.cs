/*
 * Abstract reward video ad. A caller loads it with LGRewardVideoAdRequestParams, checks IsReady
 * and shows it, optionally with scene params. Outcomes arrive through public Action fields that
 * the caller assigns and subclasses invoke. These include load errors, show failures, clicks,
 * skips and a reward verification with a bool, a float and a string. Two Android-only fields are
 * obsolete as errors, so code using them fails to compile. Disposal follows the standard pattern
 * with a once-only guard.
 */
using System;
using FenvaDex.Union;
using UnityEngine;
namespace FenvaDex.Union
{
    public abstract class LGAbsRewardVideoAd:IDisposable
    {
        /// <param name="rewardVideoAdRequestParams">请求参数</param>
        public abstract void LoadRewardAd(LGRewardVideoAdRequestParams rewardVideoAdRequestParams);

        public abstract void ShowRewardAd();

        /// <summary>
        /// Overload that carries an LGShowAdParams, with a scene type and a custom scene string,
        /// into the show.
        /// </summary>
        public abstract void ShowRewardAd(LGShowAdParams adShowParams);

        public abstract bool IsReady();

        #region AD IL2CPP Issue

        /// <summary>
        /// OnLoadError
        /// </summary>
        public Action<int, string> OnLoadError;

        /// <summary>
        /// OnRewardAdLoaded
        /// </summary>
        public Action OnRewardAdLoaded;
        /// <summary>
        /// OnRewardAdCached
        /// </summary>
        public Action OnRewardAdCached;

        /// <summary>
        /// OnAdShow
        /// </summary>
        public Action OnAdShow_Interaction;
        /// <summary>
        ///OnAdShowFail
        /// </summary>
        public Action<int,string> OnAdShowFail_Interaction;
        /// <summary>
        /// OnAdClose
        /// </summary>
        public Action OnAdClose_Interaction;
        
        /// <summary>
        /// OnRewardAdVerify
        /// </summary>
        public Action<bool,float,string> OnRewardAdVerify_Interaction;
        /// <summary>
        /// OnVideoError
        /// </summary>
        public Action OnVideoError_Interaction;
        /// <summary>
        /// OnVideoComplete
        /// </summary>
        public Action OnVideoComplete_Interaction;
        /// <summary>
        /// OnAdDidClick
        /// </summary>
        public Action OnAdClick_Interaction;
        /// <summary>
        /// OnAdVideoDidSkip
        /// </summary>
        public Action OnAdVideoDidSkip;
        /// <summary>
        /// OnVideoCompleteWithParam
        /// </summary>
        [System.Obsolete("Use OnVideoComplete_Interaction Replace",true)]
        public Action Android_OnVideoComplete_Interaction;
        /// <summary>
        /// OnSkippedVideo
        /// </summary>
        [System.Obsolete("Use OnAdVideoDidSkip Replace",true)]
        public Action Android_OnSkippedVideo_Interaction;
        #endregion

        #region IDisposable

        /// <summary>
        /// Keeps the hooks from running again when Dispose is called more than once.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Called in both modes, including from the finalizer thread, so overrides should free only
        /// native handles and leave other managed objects alone.
        /// </summary>
        protected virtual void DisposeUnmanagedResources()
        {
            // 释放 Unity 对象上不被 Unity 管理的本地资源
            Log.D("DisposeUnmanagedResources");
        }


        /// <summary>
        /// Reached only through Dispose(true), so releasing managed objects here is allowed.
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
        /// Reached only when Dispose was not called; it passes false, so only
        /// DisposeUnmanagedResources runs.
        /// </summary>
        ~LGAbsRewardVideoAd()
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
            // Set last, so an exception from a hook leaves the object undisposed and a later
            // Dispose retries both hooks.
            _disposed = true;
        }
        #endregion
    }
}
