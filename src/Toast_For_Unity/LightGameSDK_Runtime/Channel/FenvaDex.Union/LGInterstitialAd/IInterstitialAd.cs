/*
 * The contract for one full-screen interstitial. Load it with parameters, check IsReady, then show
 * it, with or without show parameters. Load, cache, show, click, close and video outcomes are
 * reported as events, and each failure event carries an LGAdError.
 */
using System;

namespace FenvaDex.Union
{
    /// <summary>
    /// 插全屏广告
    /// </summary>
    public interface IInterstitialAd
    {
        void LoadInterstitialFullAd(LGInterstitialAdParams loadParams);

        void ShowInterstitialFullAd(LGShowAdParams adShowParams);

        void ShowInterstitialFullAd();

        /// <summary>
        /// A synchronous check that the caller can make before either ShowInterstitialFullAd
        /// overload.
        /// </summary>
        bool IsReady();

        #region 事件
        event Action OnLoad;

        event Action<LGAdError> OnLoadFail;

        event Action OnCached;

        event Action OnShow;

        event Action<LGAdError> OnShowFail;

        event Action OnClick;

        event Action OnClosed;

        event Action OnVideoComplete;

        event Action OnSkippedVideo;

        event Action<LGAdError> OnVideoError;
        #endregion
    }
}
