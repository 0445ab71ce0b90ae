using System;
using System.Collections.Generic;
using FenvaDex.Union;
using UnityEngine;
namespace FenvaDex.Union
{
    public abstract class LGAbsBannerAd :IDisposable
    {
        public abstract void LoadBannerAd(LGBannerAdRequestParams bannerAdRequestParams);
        /// <param name="x"> view's x position</param>
        /// <param name="y"> view's y position</param>
        public abstract void ShowBannerAd(int x, int y);

        /// <summary>
        /// 显示Banner在屏幕上
        /// </summary>
        /// <param name="expectedImageWidth">Banner 的宽度</param>
        /// <param name="expectedImageHeight">Banner 的高度</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void ShowBannerAd(LGBannerPosition position, int expectedImageWidth, int expectedImageHeight)
        {
            var safeArea = Screen.safeArea;
            // Centers the banner horizontally, rounding down. For example, Screen.width 1080 and
            // width 640 give x = 220. A banner wider than the screen gives a negative x.
            var x = (Screen.width - expectedImageWidth) / 2;
            int y;
            // Screen.safeArea is measured from the bottom of the screen, but the y passed on is
            // measured from the top. That is why each case subtracts from Screen.height.
            switch (position)
            {
                case LGBannerPosition.Top:
                    // The top edge sits just below the top inset. For example, height 2400 and
                    // safeArea.yMax 2300 give y = 100.
                    y = Screen.height - (int) safeArea.yMax;
                    break;
                case LGBannerPosition.Bottom:
                    // The bottom edge sits just above the bottom inset. For example, height 2400,
                    // yMin 50 and banner height 150 give y = 2200.
                    y = Screen.height - (int) safeArea.yMin - expectedImageHeight;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(position), position, null);
            }

            ShowBannerAd(x, y);
        }

        /// <summary>
        /// 移除Banner
        /// </summary>
        public abstract void RemoveBannerAd();
        
        #region AD IL2CPP Issue

        protected const string ADTag = "LG_AD_";

        public Action<int, string> OnLoadError;
        
        public Action OnBannerAdLoaded;

        /// <summary>
        /// OnAdShow
        /// </summary>
        public Action OnAdShow_Interaction;
        /// <summary>
        /// OnAdClicked
        /// </summary>
        public Action OnAdClicked_Interaction;
        /// <summary>
        /// OnAdDidClosed
        /// </summary>
        public Action<List<Dictionary<string, object>>> OnAdDidClosed;
        
        /// <summary>
        /// OnAdOpened
        /// </summary>
        public Action OnAdOpened_Interaction;
        /// <summary>
        /// OnAdShowFail
        /// </summary>
        public Action<int, string> OnAdShowFail_Interaction;

        #endregion

        #region IDisposable

        private bool _disposed = false;
        /// <summary>
        /// 释放 Unity 对象上不被 Unity 管理的本地资源
        /// </summary>
        protected virtual void DisposeUnmanagedResources()
        {
            // 释放 Unity 对象上不被 Unity 管理的本地资源
          Log.D("DisposeUnmanagedResources");
        }


        /// <summary>
        /// 释放 Unity对象的资源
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
        /// The finalizer path skips managed cleanup, because other managed objects may already be
        /// finalized at that point.
        /// </summary>
        ~LGAbsBannerAd()
        {
            Dispose(false);
        }


        // disposing 如果为true 释放模式， 为false时表示析构模式
        private void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls, and a finalizer run after Dispose, do nothing.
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
            _disposed = true;
        }
        #endregion
    }
}
