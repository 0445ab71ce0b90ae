/*
 * A Unity component that wraps a full-screen video ad object from the SDK's mediation service,
 * exposing request settings as inspector fields and the ad's callbacks as UnityEvents. Awake
 * creates the ad object and forwards each SDK callback to its matching event, so Awake must run
 * before any public method, since they all use that object. LoadAd builds a request from the
 * fields. Both show methods display the ad only when it is ready and otherwise start a load
 * instead.
 */
using System;
using FenvaDex.Union;
using UnityEngine;
using UnityEngine.Events;

namespace LightGameSDK.Ad
{
    public class LightGameFullScreenVideoAd : MonoBehaviour
    {
        /// <summary>
        /// A concrete serializable subclass lets the inspector show and store listeners for the
        /// two-argument events, which carry a code and a message.
        /// </summary>
        [Serializable]
        public class IntStringUnityEvent : UnityEngine.Events.UnityEvent <int, string>{ }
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
        [Header("广告展示场景，默认为自定义场景,ShowAdWithSenseInfo() 用到")]
        public LGRitScenesType ritScenesType;
        [Header("自定义场景信息,ShowAdWithSenseInfo() 用到")]
        public string customRitScenes;
        [Header("是否弹出下载弹窗")]
        public bool isPopDownLoadWindow;
        
        [Space]
        public UnityEvent onFullScreenVideoAdLoaded = new UnityEvent();
        public IntStringUnityEvent onLoadError = new IntStringUnityEvent();
        public UnityEvent onFullScreenVideoAdCached = new UnityEvent();
        public UnityEvent onAdShow = new UnityEvent();
        public UnityEvent onVideoError = new UnityEvent();
        public UnityEvent onVideoAdClick = new UnityEvent();
        public UnityEvent onAdClose = new UnityEvent();
        public UnityEvent onVideoComplete = new UnityEvent();
        public UnityEvent onSkippedVideo = new UnityEvent();
        public IntStringUnityEvent onShowFail = new IntStringUnityEvent();
        [Header("--------------------Invoke Only On iOS ---------------------")]
        public UnityEvent onVideoWillPresentFullScreenModal = new UnityEvent();
        
        /// <summary>
        /// Assigned only in Awake and null before it, so calling LoadAd, ShowAd, IsReady or
        /// ShowAdWithSenseInfo earlier throws a NullReferenceException.
        /// </summary>
        private LGAbsFullScreenVideoAd _fullScreenVideoAd;
        
        void Awake()
        {
            // The null-conditional invokes below skip any event field that has been reassigned to
            // null.
            _fullScreenVideoAd = LGSDKAd.MediationAdService.CreateFullScreenVideoAd();
            _fullScreenVideoAd.OnVideoError_Interaction=() =>
            {
                onVideoError?.Invoke();
            };
            _fullScreenVideoAd.OnFullScreenVideoAdLoaded=() =>
            {
                onFullScreenVideoAdLoaded?.Invoke();
            };
            _fullScreenVideoAd.OnLoadError=(i, s) =>
            {
                onLoadError?.Invoke(i,s);
            };
            _fullScreenVideoAd.OnFullScreenVideoAdCached=() =>
            {
                onFullScreenVideoAdCached?.Invoke();
            };
            _fullScreenVideoAd.OnAdShow_Interaction=() =>
            {
                onAdShow?.Invoke();
            };
            _fullScreenVideoAd.OnVideoAdClick_Interaction=() =>
            {
                onVideoAdClick?.Invoke();
            };
            _fullScreenVideoAd.OnAdClose_Interaction=() =>
            {
                onAdClose?.Invoke();
            };
            _fullScreenVideoAd.OnVideoComplete_Interaction=() =>
            {
                onVideoComplete?.Invoke();
            };
            _fullScreenVideoAd.OnSkippedVideo_Interaction=()=>
            {
                onSkippedVideo?.Invoke();
            };
            _fullScreenVideoAd.OnAdShowFail_Interaction=(code,message)=>
            {
                onShowFail?.Invoke(code,message);
            };
        }
        
        public void LoadAd()
        {
            var param = new LGFullScreenVideoAdRequestParams()
            {
                expectedImageSize = new LGBaseAdRequestParams.ExpectedImageSize(expectedImageSize.x,expectedImageSize.y),
                ios_AdId=iOSAdId,
                android_AdId=androidAdId,
                userID=userID,
                videoPlayOrientation = (int) orientation,
                isPopDownLoadWindow=isPopDownLoadWindow
            };
            // Nothing is returned; the onFullScreenVideoAdLoaded and onLoadError listeners wired
            // in Awake are the hooks for the outcome.
            _fullScreenVideoAd.LoadFullScreenAd(param);
        }


        public void ShowAd()
        {
            // If the ad is not ready, this call only starts a load and shows nothing, and
            // onShowFail is not raised. ShowAd must be called again later, for example from an
            // onFullScreenVideoAdLoaded or onFullScreenVideoAdCached listener.
            if (_fullScreenVideoAd.IsReady())
            {
                _fullScreenVideoAd.ShowFullScreenAd();
            }
            else
            {
                LoadAd();
            }
        }

        public bool IsReady()
        {
            return _fullScreenVideoAd.IsReady();
        }

        public void ShowAdWithSenseInfo()
        {
            // The scene fields are read at call time, so changes made after loading still apply.
            var p = new LGShowAdParams()
            {
                CustomRitScenes = customRitScenes,
                RitScenesType = ritScenesType,
            };
            // As in ShowAd, the not-ready path only loads, and the scene parameters built above
            // are dropped.
            if (_fullScreenVideoAd.IsReady())
            {
                _fullScreenVideoAd.ShowFullScreenAd(p);
            }
            else
            {
                LoadAd();
            }
        }
    }
}
