/*
 * Provides one-call "load then show" managers for reward video, interstitial and banner ads. The
 * reward and interstitial managers create a fresh ad object on every call and wire its events to
 * the manager's own events. They trigger the show from inside the load-success handler, and they
 * report both load failures and show failures through OnShowFail. The banner manager keeps at most
 * one banner per Android slot ID in a dictionary. Showing a slot first removes and disposes any
 * banner already held for it, then loads a new one and shows it at a point or at a docked position
 * once loading completes.
 */
using System;
using System.Collections.Generic;

#pragma warning disable CS0067
namespace FenvaDex.Union
{
    /// <summary>
    /// 激励广告管理器: 一次调用完成加载并在加载成功后展示
    /// </summary>
    public class LGAndroidRewardAdManager : LGRewardVideoAdAdManager
    {
        public event Action OnShow;
        public event Action<LGAdError> OnShowFail;
        public event Action OnClick;
        public event Action OnClosed;
        public event Action OnSkippedVideo;
        public event Action<bool, float, string> OnRewardAdVerify;

        /// <summary>
        /// Each call builds its own LGAndroidRewardVideoAd and keeps no reference in a field; the
        /// handlers below hold it alive only through their closures.
        /// </summary>
        public void ShowRewardVideoAd(LGRewardVideoAdRequestParams adParams, LGShowAdParams adShowParams)
        {
            var ad = new LGAndroidRewardVideoAd();
            // Showing from the loaded handler means the show is attempted only after a successful
            // load.
            ad.OnRewardAdLoaded = () => { ad.ShowRewardAd(adShowParams); };
            // Load errors surface as OnShowFail, so a caller sees a single failure event whether
            // the load or the show failed.
            ad.OnLoadError = (code, message) => { OnShowFail?.Invoke(new LGAdError() { Code = code, Message = message }); };
            // Show failures reuse the same delegate, so both paths produce the same LGAdError
            // shape.
            ad.OnAdShowFail_Interaction = ad.OnLoadError;
            ad.OnAdShow_Interaction = () => { OnShow?.Invoke(); };
            ad.OnAdClick_Interaction = () => { OnClick?.Invoke(); };
            ad.OnAdClose_Interaction = () => { OnClosed?.Invoke(); };
            ad.OnAdVideoDidSkip = () => { OnSkippedVideo?.Invoke(); };
            // Reward verification values are passed through unchanged.
            ad.OnRewardAdVerify_Interaction = (verify, amount, name) => { OnRewardAdVerify?.Invoke(verify, amount, name); };
            // The load starts last, after every handler is attached.
            ad.LoadRewardAd(adParams);
        }

        public void ShowRewardVideoAd(LGRewardVideoAdRequestParams adParams)
        {
            // Uses null show params.
            ShowRewardVideoAd(adParams, null);
        }
    }

    /// <summary>
    /// 插全屏广告管理器: 一次调用完成加载并在加载成功后展示
    /// </summary>
    public class LGAndroidInterstitialAdManager : LGInterstitialAdManager
    {
        public event Action OnShow;
        public event Action<LGAdError> OnShowFail;
        public event Action OnClick;
        public event Action OnClosed;
        public event Action OnVideoComplete;
        public event Action OnSkippedVideo;
        public event Action<LGAdError> OnRenderError;
        public event Action<bool, float, string> OnRewardAdVerify;

        public void ShowInterstitialFullAd(LGInterstitialAdParams adParams, LGShowAdParams adShowParams)
        {
            var ad = new LGAndroidInterstitialAd();
            // Uses += because the interstitial exposes events; the show starts from OnLoad exactly
            // as in the reward manager.
            ad.OnLoad += () => { ad.ShowInterstitialFullAd(adShowParams); };
            ad.OnLoadFail += error => { OnShowFail?.Invoke(error); };
            ad.OnShowFail += error => { OnShowFail?.Invoke(error); };
            ad.OnShow += () => { OnShow?.Invoke(); };
            ad.OnClick += () => { OnClick?.Invoke(); };
            ad.OnClosed += () => { OnClosed?.Invoke(); };
            ad.OnVideoComplete += () => { OnVideoComplete?.Invoke(); };
            ad.OnSkippedVideo += () => { OnSkippedVideo?.Invoke(); };
            // Video errors are reported through this manager's OnRenderError.
            ad.OnVideoError += error => { OnRenderError?.Invoke(error); };
            ad.LoadInterstitialFullAd(adParams);
        }

        public void ShowInterstitialFullAd(LGInterstitialAdParams adParams)
        {
            ShowInterstitialFullAd(adParams, null);
        }
    }

    /// <summary>
    /// Banner 广告管理器: 一次调用完成加载并在加载成功后展示, 按广告位ID移除
    /// </summary>
    public class LGAndroidBannerAdManager : LGBannerAdManager
    {
        // 请求与摆放的 Banner 尺寸, 宽高比应与后台申请广告位id时设置的一致
        private const int BannerWidth = 600;
        private const int BannerHeight = 90;

        /// <summary>
        /// Banners keyed by Android slot ID only; the iOS ID plays no part in the key.
        /// </summary>
        private readonly Dictionary<string, LGAndroidBannerAd> _banners = new Dictionary<string, LGAndroidBannerAd>();

        public event Action OnShow;
        public event Action<LGAdError> OnShowFail;
        public event Action OnClick;
        public event Action OnAdOpened;
        public event Action<List<Dictionary<string, object>>> OnAdDidClosed;

        /// <summary>
        /// Shows at pixel coordinates x and y once the load succeeds.
        /// </summary>
        public void ShowBanner(string iOSRitId, string androidRitId, int x, int y)
        {
            var banner = LoadBanner(iOSRitId, androidRitId);
            banner.OnBannerAdLoaded = () => { banner.ShowBannerAd(x, y); };
        }

        public void ShowBanner(string iOSRitId, string androidRitId, LGBannerPosition position)
        {
            var banner = LoadBanner(iOSRitId, androidRitId);
            // Shows at a docked position, using the fixed 600x90 size.
            banner.OnBannerAdLoaded = () => { banner.ShowBannerAd(position, BannerWidth, BannerHeight); };
        }

        /// <summary>
        /// The lookup uses only androidRitId. If no banner is held for that ID, nothing happens.
        /// </summary>
        public void RemoveBanner(string iOSRitId, string androidRitId)
        {
            if (_banners.TryGetValue(androidRitId, out var banner))
            {
                _banners.Remove(androidRitId);
                // Clears the loaded handler before removing, so a load that completes after
                // removal finds no show handler attached.
                banner.OnBannerAdLoaded = null;
                banner.RemoveBannerAd();
                banner.Dispose();
            }
        }

        private LGAndroidBannerAd LoadBanner(string iOSRitId, string androidRitId)
        {
            // Removing first keeps one banner per slot. Calling ShowBanner twice with the same ID
            // disposes the first banner before loading the second.
            RemoveBanner(iOSRitId, androidRitId);
            var banner = new LGAndroidBannerAd();
            // Stored before the load starts, so a RemoveBanner during loading can still find and
            // dispose it.
            _banners[androidRitId] = banner;
            banner.OnLoadError = (code, message) => { OnShowFail?.Invoke(new LGAdError() { Code = code, Message = message }); };
            // Show failures go through the same handler as load errors, and both end in
            // OnShowFail.
            banner.OnAdShowFail_Interaction = banner.OnLoadError;
            banner.OnAdShow_Interaction = () => { OnShow?.Invoke(); };
            banner.OnAdClicked_Interaction = () => { OnClick?.Invoke(); };
            banner.OnAdOpened_Interaction = () => { OnAdOpened?.Invoke(); };
            banner.OnAdDidClosed = reasons => { OnAdDidClosed?.Invoke(reasons); };
            // Requests the same 600x90 size that the position-based show later places.
            banner.LoadBannerAd(new LGBannerAdRequestParams()
            {
                ios_AdId = iOSRitId,
                android_AdId = androidRitId,
                expectedImageSize = new LGBaseAdRequestParams.ExpectedImageSize(BannerWidth, BannerHeight)
            });
            return banner;
        }
    }
}
