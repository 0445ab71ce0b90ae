/*
 * Implements the abstract reward video ad on Android. LoadRewardAd adds user and reward fields to
 * the common request. On success it stores the Java ad, attaches the interaction proxy and raises
 * OnRewardAdLoaded; the cached and failure results map to the base-class delegates. ShowRewardAd
 * hands the stored object to the factory and clears it, so each load permits one show, and IsReady
 * reflects whether one is held. Interaction callbacks from Java are queued through UnityDispatcher
 * onto the base-class delegates. Disposal releases the Java object if one is still held.
 */
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Android 激励视频广告
    /// </summary>
    public class LGAndroidRewardVideoAd : LGAbsRewardVideoAd
    {
        /// <summary>
        /// Java ad from the last successful load; it is null after a show or a disposal.
        /// </summary>
        private AndroidJavaObject _ad;

        public override void LoadRewardAd(LGRewardVideoAdRequestParams rewardVideoAdRequestParams)
        {
            var request = LGAndroidAdObjectFactory.NewAdRequest(rewardVideoAdRequestParams);
            // The user and reward fields are copied as given into the Java request, in addition to
            // the common fields.
            request.Set("userID", rewardVideoAdRequestParams.userID);
            request.Set("rewardName", rewardVideoAdRequestParams.rewardName);
            request.Set("rewardAmount", rewardVideoAdRequestParams.rewardAmount);
            request.Set("mediaExtraKey", rewardVideoAdRequestParams.mediaExtraKey);
            request.Set("mediaExtra", rewardVideoAdRequestParams.mediaExtra);
            // Handlers in order: loaded, cached, failed.
            LGAndroidAdObjectFactory.LoadAd("loadRewardVideoAd", request, new LGAndroidAdLoadCallback(ad =>
            {
                _ad = ad;
                // The proxy is attached before OnRewardAdLoaded, so a show started inside that
                // handler already has its events routed here.
                _ad.Call("setInteractionCallback", new InteractionCallback(this));
                OnRewardAdLoaded?.Invoke();
            }, () => { OnRewardAdCached?.Invoke(); }, (code, message) => { OnLoadError?.Invoke(code, message); }));
        }

        public override void ShowRewardAd()
        {
            ShowRewardAd(null);
        }

        public override void ShowRewardAd(LGShowAdParams adShowParams)
        {
            // After the hand-off _ad is null, so a second show without a new load sees IsReady
            // false.
            LGAndroidAdObjectFactory.ShowAd(_ad, adShowParams);
            _ad = null;
        }

        public override bool IsReady()
        {
            return _ad != null;
        }

        /// <summary>
        /// Base cleanup runs first, then the Java reference is released. After a show, _ad is
        /// already null and nothing is disposed here.
        /// </summary>
        protected override void DisposeManagedResources()
        {
            base.DisposeManagedResources();
            _ad?.Dispose();
            _ad = null;
        }

        private sealed class InteractionCallback : AndroidJavaProxy
        {
            private readonly LGAndroidRewardVideoAd _owner;

            public InteractionCallback(LGAndroidRewardVideoAd owner) : base(
                "com.ss.union.game.sdk.ad.ad_mediation.callback.LGRewardVideoAdInteractionCallback")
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
                UnityDispatcher.PostTask(() => { _owner.OnAdClick_Interaction?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onAdClose()
            {
                UnityDispatcher.PostTask(() => { _owner.OnAdClose_Interaction?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            /// <summary>
            /// The verify flag, amount and name go through unchanged to
            /// OnRewardAdVerify_Interaction.
            /// </summary>
            public void onRewardVerify(bool rewardVerify, float rewardAmount, string rewardName)
            {
                UnityDispatcher.PostTask(
                    () => { _owner.OnRewardAdVerify_Interaction?.Invoke(rewardVerify, rewardAmount, rewardName); },
                    UnityDispatcher.TaskTag.Other);
            }

            public void onVideoComplete()
            {
                UnityDispatcher.PostTask(() => { _owner.OnVideoComplete_Interaction?.Invoke(); },
                    UnityDispatcher.TaskTag.Other);
            }

            /// <summary>
            /// Unlike the interstitial callback, this one carries no error code or message.
            /// </summary>
            public void onVideoError()
            {
                UnityDispatcher.PostTask(() => { _owner.OnVideoError_Interaction?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            /// <summary>
            /// The Java "skipped" callback maps to OnAdVideoDidSkip.
            /// </summary>
            public void onSkippedVideo()
            {
                UnityDispatcher.PostTask(() => { _owner.OnAdVideoDidSkip?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
