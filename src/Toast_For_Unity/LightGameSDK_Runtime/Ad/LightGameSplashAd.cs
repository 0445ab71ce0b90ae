/*
 * A Unity component that wraps one mediation splash ad. Awake creates the ad through
 * LGSDKAd.MediationAdService and forwards each platform callback to a UnityEvent. LoadAd builds
 * request parameters from the Inspector fields, Show displays the ad, and OnDestroy disposes it.
 * The order is Awake, then LoadAd, then Show.
 */
using System;
using FenvaDex.Union;
using UnityEngine;
using UnityEngine.Events;

namespace LightGameSDK.Ad
{
    public class LightGameSplashAd : MonoBehaviour
    {
        [Header("android 广告位ID,Android 平台必填")]
        public string androidAdId;

        [Header("iOS 广告位ID,iOS 平台必填")]
        public string iOSAdId;

        [Header("android兜底 广告id")]
        public string androidDefaultAdId;
        
        [Header("ios兜底广告id")]
        public string iOSDefaultAdId;

        [Header("横屏/竖屏")]
        public ORIENTATION orientation = ORIENTATION.HORIZONTAL;
        
        [Header("请求广告尺寸")]
        public Vector2Int expectedImageSize = new Vector2Int(1080, 1920);
        
        [Header("超时时间，单位ms")]
        public int timeOut = 3000;

        [Header("开屏广告点击范围")]
        public SPLASH_BUTTON_TYPE buttonType = SPLASH_BUTTON_TYPE.FULL_SCREEN;
        
        [Header("是否开启开屏GDT广告预加载")]
        public bool preLoad;
        
        [Header("是否弹出下载弹窗")]
        public bool isPopDownLoadWindow;
        
        /// <summary>
        /// Created in Awake and disposed in OnDestroy. LoadAd or Show called before Awake throws.
        /// </summary>
        private LGAbsSplashAd _splashAd;
        private void Awake()
        {
            _splashAd = LGSDKAd.MediationAdService.CreateSplashAd();

            // Each lambda reads its UnityEvent field when the ad fires. A field reassigned after
            // Awake still receives callbacks, and a null field is skipped.
            _splashAd.AndroidOnTimeout = () => onTimeout?.Invoke();
            _splashAd.Android_OnSkipClick_Interaction = () => onSkipClick?.Invoke();
            _splashAd.OnSplashAdLoaded = () => onSplashAdLoaded?.Invoke();   
            _splashAd.OnLoadError = (i, s) => onLoadError?.Invoke(i, s);
            _splashAd.OnWillVisible_Interaction = () => onWillVisible?.Invoke();
            _splashAd.OnDidClick_Interaction = () => onDidClick?.Invoke();
            _splashAd.OnDidClose_Interaction = () => onDidClose?.Invoke();
            _splashAd.OnAdShowFail_Interaction = (code, message) => onShowFail?.Invoke(code, message);
        }
        
        public void LoadAd()
        {
            // A new parameter object is built on every call, so Inspector edits made between loads
            // take effect on the next load.
            var loadParam = new LGSplashAdRequestParams()
            {
                expectedImageSize = new LGBaseAdRequestParams.ExpectedImageSize(expectedImageSize.x,
                    expectedImageSize.y),
                ios_AdId = iOSAdId,
                android_AdId = androidAdId,
                videoPlayOrientation = (int)orientation,
                timeOut = timeOut,
                androidDefaultAdId = androidDefaultAdId,
                iosDefaultAdId = iOSDefaultAdId,
                preLoad = preLoad,
                splashButtonType = buttonType,
                isPopDownLoadWindow = isPopDownLoadWindow
            };

            _splashAd.LoadSplashAd(loadParam);
        }

        public void Show()
        {
            _splashAd.ShowSplashAd();
        }
        
        private void OnDestroy()
        {
            _splashAd.Dispose();
        }
        
        [Space]
        public IntStringUnityEvent onLoadError = new IntStringUnityEvent();
        public UnityEvent onSplashAdLoaded = new UnityEvent();
        public UnityEvent onWillVisible = new UnityEvent();
        public UnityEvent onDidClick = new UnityEvent();
        public UnityEvent onDidClose = new UnityEvent();
        public IntStringUnityEvent onShowFail = new IntStringUnityEvent();
        
        [Header("--------------------Invoke Only On iOS ---------------------")]
        public UnityEvent onWillPresentFullScreenModal = new UnityEvent();
        public UnityEvent onWillDismissFullScreenModal = new UnityEvent();
        public UnityEvent onCountdownToZero = new UnityEvent();
        
        [Header("--------------------Invoke Only On Android ---------------------")]
        public UnityEvent onTimeout = new UnityEvent();
        public UnityEvent onSkipClick = new UnityEvent();

        /// <summary>
        /// This nested type is separate from the IntStringUnityEvent in LightGameAccount. The two
        /// cannot be swapped for each other in code.
        /// </summary>
        [Serializable]
        public class IntStringUnityEvent : UnityEvent<int, string>
        {
        }
    }
}
