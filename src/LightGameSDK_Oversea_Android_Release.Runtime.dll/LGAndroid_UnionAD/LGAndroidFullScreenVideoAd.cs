/*
 * Drives one Android full-screen video ad through a load, show and reload cycle. LoadFullScreenAd
 * adds the user ID to the common request. On load, the Java ad is stored, given an interaction
 * proxy, and OnFullScreenVideoAdLoaded fires; a cache event raises OnFullScreenVideoAdCached.
 * Showing hands the stored ad to the factory and drops the reference, so each loaded ad is shown
 * once and IsReady stays false until the next load completes. Interaction events from the native
 * side are posted to Unity's main thread and raised on the owner.
 */
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Android 全屏视频广告
    /// </summary>
    [System.Obsolete("请使用InterstitialAd替代", false)]
    public class LGAndroidFullScreenVideoAd : LGAbsFullScreenVideoAd
    {
        /// <summary>
        /// Non-null exactly while a loaded ad is waiting to be shown, which is what IsReady
        /// reports.
        /// </summary>
        private AndroidJavaObject _ad;

        public override void LoadFullScreenAd(LGFullScreenVideoAdRequestParams fullScreenVideoAdRequestParams)
        {
            var request = LGAndroidAdObjectFactory.NewAdRequest(fullScreenVideoAdRequestParams);
            request.Set("userID", fullScreenVideoAdRequestParams.userID);
            LGAndroidAdObjectFactory.LoadAd("loadFullScreenVideoAd", request, new LGAndroidAdLoadCallback(ad =>
            {
                _ad = ad;
                _ad.Call("setInteractionCallback", new InteractionCallback(this));
                OnFullScreenVideoAdLoaded?.Invoke();
            }, () => { OnFullScreenVideoAdCached?.Invoke(); }, (code, message) => { OnLoadError?.Invoke(code, message); }));
        }

        public override void ShowFullScreenAd()
        {
            // Without parameters, the native show call receives no scene type.
            ShowFullScreenAd(null);
        }

        public override void ShowFullScreenAd(LGShowAdParams adShowParam)
        {
            // The factory call only queues the show; clearing the field at once makes IsReady
            // false even before the ad appears, and a show with no loaded ad passes null, which
            // the factory ignores.
            LGAndroidAdObjectFactory.ShowAd(_ad, adShowParam);
            _ad = null;
        }

        public override bool IsReady()
        {
            return _ad != null;
        }

        protected override void DisposeManagedResources()
        {
            base.DisposeManagedResources();
            _ad?.Dispose();
            // Disposes only an ad not yet shown, since showing has already dropped the reference.
            _ad = null;
        }

        private sealed class InteractionCallback : AndroidJavaProxy
        {
            private readonly LGAndroidFullScreenVideoAd _owner;

            public InteractionCallback(LGAndroidFullScreenVideoAd owner) : base(
                "com.ss.union.game.sdk.ad.ad_mediation.callback.LGFullScreenVideoAdInteractionCallback")
            {
                _owner = owner;
            }

            public void onAdShow()
            {
                UnityDispatcher.PostTask(() => { _owner.OnAdShow_Interaction?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onAdShowFail(int code, string message)
            {
                UnityDispatcher.PostTask(() => { _owner.OnAdShowFail_Interaction?.Invoke(code, message); },
                    UnityDispatcher.TaskTag.Other);
            }

            public void onAdClick()
            {
                UnityDispatcher.PostTask(() => { _owner.OnVideoAdClick_Interaction?.Invoke(); },
                    UnityDispatcher.TaskTag.Other);
            }

            public void onAdClose()
            {
                UnityDispatcher.PostTask(() => { _owner.OnAdClose_Interaction?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onVideoComplete()
            {
                UnityDispatcher.PostTask(() => { _owner.OnVideoComplete_Interaction?.Invoke(); },
                    UnityDispatcher.TaskTag.Other);
            }

            public void onVideoError()
            {
                UnityDispatcher.PostTask(() => { _owner.OnVideoError_Interaction?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onSkippedVideo()
            {
                UnityDispatcher.PostTask(() => { _owner.OnSkippedVideo_Interaction?.Invoke(); },
                    UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
