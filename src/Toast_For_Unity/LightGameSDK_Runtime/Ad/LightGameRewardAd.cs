/*
 * Wraps one reward video ad from the mediation service as a Unity component that is configured in
 * the inspector and reports through UnityEvents. Awake creates the ad and routes each SDK callback
 * to the matching event field. LoadAd sends a request built from the serialized fields. ShowAd and
 * ShowAdWithSenseInfo show the ad only if it is ready; otherwise they start a load, so showing it
 * takes a later call. Awake must run before any public method, and OnDestroy disposes of the ad.
 */
using System;
using FenvaDex.Union;
using UnityEngine;
using UnityEngine.Events;

namespace LightGameSDK.Ad
{
    public class LightGameRewardAd : MonoBehaviour
    {
        [Header("android 广告位ID,Android 平台必填")]
        public string androidAdId;
    
        [Header("iOS 广告位ID,iOS 平台必填")]
        public string iOSAdId;
    
        [Header("用户ID 或者设备ID 唯一标识用户 * 必传参数")]
        public string userID;
    
        [Header("横屏/竖屏")] public ORIENTATION orientation = ORIENTATION.HORIZONTAL;
    
        [Header("请求广告尺寸")] public Vector2Int expectedImageSize = new Vector2Int(1080, 1920);
    
        [Header("奖励名称")]
        public string rewardName;
    
        [Header("奖励数量")]
        public int rewardAmount;
    
        [Header("透传信息对应的Key")]
        public string mediaExtraKey;
    
        [Header("透传信息")]
        public string mediaExtra;
    
        [Header("广告展示场景,默认为自定义场景,ShowAdWithSenseInfo() 用到")]
        public LGRitScenesType ritScenesType;
    
        [Header("自定义场景信息,ShowAdWithSenseInfo() 用到")]
        public string customRitScenes;
    
        [Header("是否弹出下载弹窗")]
        public bool isPopDownLoadWindow;
        
        private LGAbsRewardVideoAd _rewardVideoAd;
        
        private void Awake()
        {
            // One ad instance is created per component. Every public method and OnDestroy use this
            // field directly.
            _rewardVideoAd = LGSDKAd.MediationAdService.CreateRewardVideoAd();

            // Each lambda reads its event field only when the SDK fires the callback. Listeners
            // added later are still reached, and the ?. skips an event field that has been set to
            // null.
            _rewardVideoAd.OnAdVideoDidSkip = () => onSkippedVideo?.Invoke();
            _rewardVideoAd.OnRewardAdLoaded = () => onRewardAdLoaded?.Invoke();
            _rewardVideoAd.OnRewardAdCached = () => onRewardAdCached?.Invoke();
            _rewardVideoAd.OnLoadError = (i, s) => onLoadError?.Invoke(i, s);
            _rewardVideoAd.OnAdShow_Interaction = () => onAdShow?.Invoke();
            _rewardVideoAd.OnAdClose_Interaction = () => onAdClose?.Invoke();
            // The lambda parameters hide the rewardAmount and rewardName fields. The values
            // forwarded are the SDK's verify result, not the inspector's request values.
            _rewardVideoAd.OnRewardAdVerify_Interaction = (rewardVerify, rewardAmount, rewardName) => onRewardAdVerify?.Invoke(rewardVerify, rewardAmount, rewardName);
            _rewardVideoAd.OnVideoError_Interaction = () => onVideoError?.Invoke();
            _rewardVideoAd.OnVideoComplete_Interaction = () => onVideoComplete?.Invoke();
            _rewardVideoAd.OnAdClick_Interaction = () => onAdClick?.Invoke();
            _rewardVideoAd.OnAdShowFail_Interaction = (code, message) => onShowFail?.Invoke(code, message);
        }
        
        public void LoadAd()
        {
            // The request copies the inspector fields. The Vector2Int is split into width and
            // height, so the default becomes 1080 by 1920. The orientation enum is sent as its int
            // value.
            var requestParams = new LGRewardVideoAdRequestParams
            {
                expectedImageSize = new LGBaseAdRequestParams.ExpectedImageSize(expectedImageSize.x,
                    expectedImageSize.y),
                ios_AdId = iOSAdId,
                android_AdId = androidAdId,
                userID = userID,
                videoPlayOrientation = (int)orientation,
                rewardName = rewardName,
                rewardAmount = rewardAmount,
                mediaExtra = mediaExtra,
                mediaExtraKey = mediaExtraKey,
                isPopDownLoadWindow = isPopDownLoadWindow
            };

            _rewardVideoAd.LoadRewardAd(requestParams);
            
        }

        public void ShowAdWithSenseInfo()
        {
            var showAdParams = new LGShowAdParams()
            {
                CustomRitScenes = customRitScenes, RitScenesType = ritScenesType
            };
            
            // When no ad is ready, this call only starts a load and shows nothing. The scene
            // parameters built above are used only on the ready path.
            if (_rewardVideoAd.IsReady())
            {
                _rewardVideoAd.ShowRewardAd(showAdParams);
                return;
            }

            LoadAd();
        }
        
        /// <summary>
        /// This follows the same ready-or-load path as ShowAdWithSenseInfo but shows without scene
        /// parameters.
        /// </summary>
        public void ShowAd()
        {
            if (_rewardVideoAd.IsReady())
            {
                _rewardVideoAd.ShowRewardAd();
                return;
            }

            LoadAd();
        }

        public bool IsReady()
        {
            return _rewardVideoAd.IsReady();
        }

        private void OnDestroy()
        {
            // This releases the SDK ad when the GameObject or component is destroyed.
            _rewardVideoAd.Dispose();
        }
        
        /// <summary>
        /// Every event is initialised here, so the forwarding lambdas have a target even if nothing
        /// is wired in the inspector.
        /// </summary>
        [Space]
        public UnityEvent onRewardAdLoaded = new UnityEvent();
        public UnityEvent onRewardAdCached = new UnityEvent();
        public IntStringUnityEvent onLoadError = new IntStringUnityEvent();
        public UnityEvent onAdShow = new UnityEvent();
        public UnityEvent onAdClose = new UnityEvent();
        public BoolFloatStringUnityEvent
            onRewardAdVerify = new BoolFloatStringUnityEvent();
        public UnityEvent onVideoComplete = new UnityEvent();
        public UnityEvent onVideoError = new UnityEvent();
        public UnityEvent onAdClick = new UnityEvent();
        public IntStringUnityEvent onShowFail = new IntStringUnityEvent();
        public UnityEvent onSkippedVideo = new UnityEvent();
        /// <summary>
        /// These non-generic subclasses exist so that Unity can serialize the argument-carrying
        /// events and show them in the inspector.
        /// </summary>
        [Serializable]
        public class IntStringUnityEvent : UnityEvent<int, string>
        {
        }
        
        [Serializable]
        public class BoolFloatStringUnityEvent : UnityEvent<bool, float, string>
        {
        }
    }
}
