/*
 * Unity component that wraps one mediation banner ad so it can be set up in the Inspector. Awake
 * creates the underlying banner and forwards its native callbacks to matching UnityEvents. LoadAd
 * then builds request parameters from the Inspector fields, and ShowAtCustomPosition or
 * ShowAtPresetPosition places the loaded banner. Remove takes the banner off screen and OnDestroy
 * disposes it, so the component owns the banner for its whole lifetime. All public methods use the
 * object created in Awake, so they cannot be called before Awake has run.
 */
using System;
using System.Collections.Generic;
using FenvaDex.Union;
using UnityEngine;
using UnityEngine.Events;
namespace LightGameSDK.Ad
{
    public class LightGameBannerAd : MonoBehaviour
    {
        [Serializable]
        public class IntStringUnityEvent : UnityEngine.Events.UnityEvent <int, string>{ }
        
        [Serializable]
        public class StringStringUnityEvent : UnityEngine.Events.UnityEvent <string, string>{ }
        
        [Serializable]
        public class DictionaryListUnityEvent : UnityEngine.Events.UnityEvent <List<Dictionary<string,object>>>{ }
        
        [Header("android 广告位ID,Android 平台必填")]
        public string androidAdId;
        [Header("iOS 广告位ID,iOS 平台必填")]
        public string iOSAdId;
        [Header("Banner 广告宽高,banner的宽高比应与后台申请广告位id时设置的宽高比一致")]
        public Vector2Int expectedImageSize = new Vector2Int(0,0);
        [Header("Banner 展示在顶部/底部")]
        public LGBannerPosition position = LGBannerPosition.Bottom;
        [Header("Banner 展示自定义坐标")]
        public Vector2Int customPosition;
        [Header("横屏/竖屏")]
        public ORIENTATION orientation = ORIENTATION.HORIZONTAL;
        [Header("是否显示关闭按钮")]
        public bool allowShowCloseBtn;
        [Header("是否弹出下载弹窗")]
        public bool isPopDownLoadWindow;

        [Space]
        public UnityEvent onBannerAdLoaded = new UnityEvent();

        public IntStringUnityEvent onLoadError = new IntStringUnityEvent();
        public UnityEvent onAdShow = new UnityEvent();
        public UnityEvent onAdClicked = new UnityEvent();
        public DictionaryListUnityEvent onAdClosed = new DictionaryListUnityEvent();
        public UnityEvent onAdOpened = new UnityEvent();
        public IntStringUnityEvent onShowFail = new IntStringUnityEvent();
        [Header("--------------------Invoke Only On iOS ---------------------")]
        public UnityEvent onWillDismissAdDetail = new UnityEvent();

        /// <summary>
        /// Assigned in Awake and disposed in OnDestroy; every public method dereferences it without
        /// a null check.
        /// </summary>
        private LGAbsBannerAd _bannerAd;

        void Awake()
        {
            _bannerAd = LGSDKAd.MediationAdService.CreateBannerAd();
            // Each lambda uses ?. so a null UnityEvent field is skipped instead of throwing. The
            // lambdas read the fields when a callback fires, so listeners added later in the
            // Inspector or in code still receive the callback.
            _bannerAd.OnBannerAdLoaded = () => { onBannerAdLoaded?.Invoke(); };
            _bannerAd.OnLoadError = (i, s) => { onLoadError?.Invoke(i, s); };
            _bannerAd.OnAdShow_Interaction=() => { onAdShow?.Invoke(); };
            _bannerAd.OnAdClicked_Interaction=() => { onAdClicked?.Invoke(); };
            _bannerAd.OnAdDidClosed = list => { onAdClosed?.Invoke(list); };
            _bannerAd.OnAdOpened_Interaction=() =>{ onAdOpened?.Invoke(); };
            _bannerAd.OnAdShowFail_Interaction=(code,message) => { onShowFail?.Invoke(code,message); };
        }

        public void LoadAd()
        {
            var param = new LGBannerAdRequestParams
            {
                expectedImageSize = new LGBaseAdRequestParams.ExpectedImageSize(expectedImageSize.x,expectedImageSize.y),
                ios_AdId = iOSAdId,
                android_AdId = androidAdId,
                videoPlayOrientation = (int) orientation,
                allowShowCloseBtn = allowShowCloseBtn,
                isPopDownLoadWindow = isPopDownLoadWindow,
            };
            _bannerAd.LoadBannerAd(param);
        }


        public void ShowAtCustomPosition()
        {
            // Coordinates come straight from customPosition; the preset position and size fields
            // are ignored here.
            _bannerAd.ShowBannerAd(customPosition.x, customPosition.y);
        }

        public void ShowAtPresetPosition()
        {
            // Passes the preset edge plus expectedImageSize as the width and height. With the
            // default 0,0 size, zero dimensions are sent.
            _bannerAd.ShowBannerAd(position, expectedImageSize.x, expectedImageSize.y);
        }
        public void Remove()
        {
            _bannerAd.RemoveBannerAd();
        }
        void OnDestroy()
        {
            // Releases the banner when the component is destroyed; nothing here clears or
            // recreates _bannerAd afterwards.
            _bannerAd.Dispose();
        }
    }
}
