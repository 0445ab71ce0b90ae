/*
 * Provides the shared plumbing for the Android ad wrappers: fetching the native mediation ad
 * service, building a request from common parameters, starting a load on the Android UI thread,
 * and later showing the loaded ad there. LGAndroidAdLoadCallback is the Java proxy handed to each
 * load. It turns each native load event into a task posted to Unity's main thread, where the
 * stored handler runs if one is set. The banner and full-screen wrappers add their own request
 * fields before calling LoadAd, and they keep the Java ad object that onAdLoad delivers.
 */
using System;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// 用于获取 Android 聚合广告服务, 创建广告请求参数, 加载与展示广告
    /// </summary>
    public static class LGAndroidAdObjectFactory
    {
        // Android 聚合广告服务能力
        public static AndroidJavaObject GetMediationAdService()
        {
            // Fetched from LGSDKCore on every call rather than stored.
            return LGAndroidCoreObjectFactory.LGSDKCore.CallStatic<AndroidJavaObject>("getMediationAdService");
        }

        // 广告请求参数: 广告位ID, 尺寸, 方向, 是否弹出下载弹窗
        public static AndroidJavaObject NewAdRequest(LGBaseAdRequestParams requestParams)
        {
            var request = new AndroidJavaObject("com.ss.union.game.sdk.ad.ad_mediation.dto.LGMediationAdRequest");
            request.Set("codeID", requestParams.codeId);
            // With no expected image size, both dimensions go to Java as 0.
            request.Set("width", requestParams.expectedImageSize?.Width ?? 0);
            request.Set("height", requestParams.expectedImageSize?.Height ?? 0);
            request.Set("orientation", requestParams.videoPlayOrientation);
            request.Set("isPopDownLoadWindow", requestParams.isPopDownLoadWindow);
            return request;
        }

        // 加载广告, 结果由 callback 返回
        public static void LoadAd(string method, AndroidJavaObject request, LGAndroidAdLoadCallback callback)
        {
            // The method name picks the native loader, e.g. "loadBannerAd"; the request and
            // callback are captured and used when the UI thread runs the action.
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                GetMediationAdService().Call(method, LGAndroidCoreObjectFactory.GetActivity(), request, callback);
            });
        }

        // 展示已加载的广告, 未加载成功时 ad 为 null, 不展示; showParams 为 null 时不带展示场景
        public static void ShowAd(AndroidJavaObject ad, LGShowAdParams showParams)
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                if (showParams == null)
                {
                    // The null check happens on the UI thread, so an ad that never loaded results
                    // in nothing shown and no event from this code.
                    ad?.Call("show", LGAndroidCoreObjectFactory.GetActivity());
                }
                else
                {
                    // The scene type enum is sent as its int value, together with CustomRitScenes.
                    ad?.Call("show", LGAndroidCoreObjectFactory.GetActivity(), (int) showParams.RitScenesType,
                        showParams.CustomRitScenes);
                }
            });
        }
    }

    /// <summary>
    /// 广告加载回调: 加载成功(Java 广告对象), 缓存完成, 超时, 加载失败
    /// </summary>
    public sealed class LGAndroidAdLoadCallback : AndroidJavaProxy
    {
        private readonly Action<AndroidJavaObject> _onLoad;

        private readonly Action _onCached;

        private readonly Action<int, string> _onError;

        private readonly Action _onTimeout;

        /// <summary>
        /// Any handler may be null, as the banner passes for onCached; events with no handler are
        /// still posted but do nothing.
        /// </summary>
        public LGAndroidAdLoadCallback(Action<AndroidJavaObject> onLoad, Action onCached, Action<int, string> onError,
            Action onTimeout = null) : base("com.ss.union.game.sdk.ad.ad_mediation.callback.LGMediationAdLoadCallback")
        {
            _onLoad = onLoad;
            _onCached = onCached;
            _onError = onError;
            _onTimeout = onTimeout;
        }

        /// <summary>
        /// The Java ad object is passed unchanged to the handler on the main thread; the wrappers
        /// store it for showing.
        /// </summary>
        public void onAdLoad(AndroidJavaObject ad)
        {
            UnityDispatcher.PostTask(() => { _onLoad?.Invoke(ad); }, UnityDispatcher.TaskTag.Other);
        }

        public void onAdCached()
        {
            UnityDispatcher.PostTask(() => { _onCached?.Invoke(); }, UnityDispatcher.TaskTag.Other);
        }

        public void onTimeout()
        {
            UnityDispatcher.PostTask(() => { _onTimeout?.Invoke(); }, UnityDispatcher.TaskTag.Other);
        }

        public void onError(int code, string message)
        {
            UnityDispatcher.PostTask(() => { _onError?.Invoke(code, message); }, UnityDispatcher.TaskTag.Other);
        }
    }
}
