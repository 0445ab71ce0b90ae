/*
 * Unity component that wraps one mediation interstitial full-screen ad for use from the Inspector.
 * Awake creates the ad and subscribes private handlers that relay each SDK event to a UnityEvent;
 * OnDestroy removes those same handlers. LoadAd requests an ad built from the Inspector fields.
 * ShowAd and ShowAdWithSenseInfo show the ad only when IsReady reports true; otherwise they start
 * a new load, so the caller must show again after onLoaded or onCached fires. Every public method
 * uses the ad object created in Awake.
 */
using System;
using FenvaDex.Union;

using UnityEngine;
using UnityEngine.Events;

namespace LightGameSDK.Ad
{
    public class LightGameInterstitialAd : MonoBehaviour
    {
        [Serializable]
        public class AdErrorArgsUnityEvent : UnityEngine.Events.UnityEvent <LGAdError>{ }
        
        [Header("android 广告位ID,Android 平台必填")]
        public string androidAdId;

        [Header("iOS 广告位ID,iOS 平台必填")]
        public string iOSAdId;

        [Header("用户ID 或者设备ID 唯一标识用户 * 必传参数")]
        public string userID;
        [Header("请求广告尺寸")]
        public Vector2Int expectedImageSize = new Vector2Int(1080,1920);
        [Header("横屏/竖屏")]
        public ORIENTATION orientation = ORIENTATION.HORIZONTAL;
        [Header("是否弹出下载弹窗")]
        public bool isPopDownLoadWindow;
        
        [Header("广告展示场景，默认为自定义场景,ShowAdWithSenseInfo() 用到")]
        public LGRitScenesType ritScenesType;
        [Header("自定义场景信息,ShowAdWithSenseInfo() 用到")]
        public string customRitScenes;

        [Space]
        public UnityEvent onLoaded = new UnityEvent();
        public AdErrorArgsUnityEvent onLoadFail = new AdErrorArgsUnityEvent();
        public UnityEvent onCached = new UnityEvent();
        public UnityEvent onAdShow = new UnityEvent();
        public AdErrorArgsUnityEvent onShowFail = new AdErrorArgsUnityEvent();
        public UnityEvent onClicked = new UnityEvent();
        public UnityEvent onClosed = new UnityEvent();
        public UnityEvent onVideoComplete = new UnityEvent();
        public AdErrorArgsUnityEvent onVideoError = new AdErrorArgsUnityEvent();
        public UnityEvent onSkippedVideo = new UnityEvent();
        [Header("--------------------Invoke Only On iOS ---------------------")]
        public UnityEvent onStoreModalPresented = new UnityEvent();

        /// <summary>
        /// Assigned once in Awake and never reassigned; all public methods dereference it without a
        /// null check.
        /// </summary>
        private IInterstitialAd _interstitialAd;

        public void LoadAd()
        {
            // Unlike the banner request, this one also carries UserID. Orientation is sent as the
            // enum's integer value.
            var param = new LGInterstitialAdParams()
            {
                expectedImageSize = new LGBaseAdRequestParams.ExpectedImageSize(expectedImageSize.x,expectedImageSize.y),
                ios_AdId = iOSAdId,
                android_AdId = androidAdId,
                UserID = userID,
                videoPlayOrientation = (int) orientation,
                isPopDownLoadWindow = isPopDownLoadWindow
            };
            _interstitialAd.LoadInterstitialFullAd(param);
        }

        public void ShowAd()
        {
            // When no ad is ready, nothing is shown and the call only starts LoadAd. The ad can
            // appear only on a later show call after loading finishes.
            if (_interstitialAd.IsReady())
            {
                _interstitialAd.ShowInterstitialFullAd();
            }
            else
            {
                LoadAd();
            }
        }

        public void ShowAdWithSenseInfo()
        {
            // These scene parameters are built even when the ad turns out not to be ready, and are
            // then discarded when the load path is taken.
            var p = new LGShowAdParams()
            {
                CustomRitScenes = customRitScenes,
                RitScenesType = ritScenesType,
            };
            if (_interstitialAd.IsReady())
            {
                _interstitialAd.ShowInterstitialFullAd(p);
            }
            else
            {
                LoadAd();
            }
        }

        /// <summary>
        /// Asks the SDK ad object directly each time; this component caches no readiness state.
        /// </summary>
        public bool IsReady()
        {
            return _interstitialAd.IsReady();
        }
        void Awake()
        {
            _interstitialAd = LGSDKAd.MediationAdService.CreateInterstitialAd();
            // The handlers are named methods rather than lambdas so that OnDestroy can unsubscribe
            // the very same delegates.
            _interstitialAd.OnLoad+=InterstitialAdOnLoad;
            _interstitialAd.OnLoadFail+=InterstitialAdOnLoadFail;
            _interstitialAd.OnCached+=InterstitialAdOnCached;
            _interstitialAd.OnShow+=InterstitialAdOnShow;
            _interstitialAd.OnShowFail+=InterstitialAdOnShowFail;
            _interstitialAd.OnClick+=InterstitialAdOnClick;
            _interstitialAd.OnClosed+=InterstitialAdOnClosed;
            _interstitialAd.OnVideoComplete+=InterstitialAdOnVideoComplete;
            _interstitialAd.OnSkippedVideo+=InterstitialAdOnSkippedVideo;
            _interstitialAd.OnVideoError+=OnVideoError;
        }
        

        /// <summary>
        /// Each relay uses ?. so a null UnityEvent field is skipped instead of throwing.
        /// </summary>
        private void OnVideoError(LGAdError error)
        {
            onVideoError?.Invoke(error);
        }

        private void OnStoreModalPresented()
        {
            onStoreModalPresented?.Invoke();
        }

        private void InterstitialAdOnSkippedVideo()
        {
            onSkippedVideo?.Invoke();
        }

        private void InterstitialAdOnVideoComplete()
        {
            onVideoComplete?.Invoke();
        }

        private void InterstitialAdOnClosed()
        {
            onClosed?.Invoke();
        }

        private void InterstitialAdOnClick()
        {
            onClicked?.Invoke();
        }

        private void InterstitialAdOnShowFail(LGAdError error)
        {
            onShowFail?.Invoke(error);
        }

        private void InterstitialAdOnShow()
        {
            onAdShow?.Invoke();
        }

        private void InterstitialAdOnCached()
        {
            onCached?.Invoke();
        }

        private void InterstitialAdOnLoadFail(LGAdError error)
        {
            onLoadFail?.Invoke(error);
        }

        private void InterstitialAdOnLoad()
        {
            onLoaded?.Invoke();
        }

        void OnDestroy()
        {
            // Mirrors the subscriptions in Awake one for one. Any handler left subscribed would
            // keep this destroyed component referenced from the ad object's events.
            _interstitialAd.OnLoad-=InterstitialAdOnLoad;
            _interstitialAd.OnLoadFail-=InterstitialAdOnLoadFail;
            _interstitialAd.OnCached-=InterstitialAdOnCached;
            _interstitialAd.OnShow-=InterstitialAdOnShow;
            _interstitialAd.OnShowFail-=InterstitialAdOnShowFail;
            _interstitialAd.OnClick-=InterstitialAdOnClick;
            _interstitialAd.OnClosed-=InterstitialAdOnClosed;
            _interstitialAd.OnVideoComplete-=InterstitialAdOnVideoComplete;
            _interstitialAd.OnSkippedVideo-=InterstitialAdOnSkippedVideo;
            _interstitialAd.OnVideoError-=OnVideoError;
        }
    }
    
}
