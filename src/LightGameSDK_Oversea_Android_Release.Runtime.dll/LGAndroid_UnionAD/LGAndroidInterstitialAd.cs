/*
 * Wraps a Java interstitial full-screen ad so it can be loaded and shown from C#.
 * LoadInterstitialFullAd builds a request through LGAndroidAdObjectFactory. When the load
 * succeeds, it stores the returned Java object, attaches an interaction proxy to it and raises
 * OnLoad. That stored object is the state the other methods share: IsReady reports whether it is
 * set, and ShowInterstitialFullAd hands it to the factory and then clears it, so each successful
 * load allows one show. Interaction events coming from Java are queued through UnityDispatcher
 * instead of being raised directly on the Java calling thread.
 */
using System;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Android 插全屏广告
    /// </summary>
    public class LGAndroidInterstitialAd : IInterstitialAd
    {
        /// <summary>
        /// Java ad object from the last successful load. It is null before any load and again after
        /// every show.
        /// </summary>
        private AndroidJavaObject _ad;

        public event Action OnLoad;
        public event Action<LGAdError> OnLoadFail;
        public event Action OnCached;
        public event Action OnShow;
        public event Action<LGAdError> OnShowFail;
        public event Action OnClick;
        public event Action OnClosed;
        public event Action OnVideoComplete;
        public event Action OnSkippedVideo;
        public event Action<LGAdError> OnVideoError;

        public void LoadInterstitialFullAd(LGInterstitialAdParams loadParams)
        {
            var request = LGAndroidAdObjectFactory.NewAdRequest(loadParams);
            // Adds userID on top of the common fields that NewAdRequest fills from the same
            // params.
            request.Set("userID", loadParams.UserID);
            // The callback takes three handlers in this order: loaded, cached and failed. A
            // failure leaves _ad unchanged.
            LGAndroidAdObjectFactory.LoadAd("loadInterstitialFullAd", request, new LGAndroidAdLoadCallback(ad =>
            {
                _ad = ad;
                // The proxy is attached before OnLoad is raised. A handler that shows the ad
                // immediately, as LGAndroidInterstitialAdManager does, therefore already has
                // interaction events routed back here.
                _ad.Call("setInteractionCallback", new InteractionCallback(this));
                OnLoad?.Invoke();
            }, () => { OnCached?.Invoke(); }, (code, message) => { OnLoadFail?.Invoke(NewError(code, message)); }));
        }

        /// <summary>
        /// Clears _ad right after handing it off. IsReady stays false until the next successful
        /// load.
        /// </summary>
        public void ShowInterstitialFullAd(LGShowAdParams adShowParams)
        {
            LGAndroidAdObjectFactory.ShowAd(_ad, adShowParams);
            _ad = null;
        }

        public void ShowInterstitialFullAd()
        {
            // Shows without show params.
            ShowInterstitialFullAd(null);
        }

        public bool IsReady()
        {
            return _ad != null;
        }

        /// <summary>
        /// Static, so the nested proxy can build errors for the owner's events without holding
        /// extra state.
        /// </summary>
        private static LGAdError NewError(int code, string message)
        {
            return new LGAdError() { Code = code, Message = message };
        }

        /// <summary>
        /// Java proxy for the interstitial interaction interface. The method names and parameter
        /// types must match the Java callback names for Unity to dispatch them.
        /// </summary>
        private sealed class InteractionCallback : AndroidJavaProxy
        {
            private readonly LGAndroidInterstitialAd _owner;

            public InteractionCallback(LGAndroidInterstitialAd owner) : base(
                "com.ss.union.game.sdk.ad.ad_mediation.callback.LGInterstitialFullAdInteractionCallback")
            {
                _owner = owner;
            }

            public void onAdShow()
            {
                // Each callback only queues the matching owner event with TaskTag.Other; none of
                // them changes _ad.
                UnityDispatcher.PostTask(() => { _owner.OnShow?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onAdShowFail(int code, string message)
            {
                UnityDispatcher.PostTask(() => { _owner.OnShowFail?.Invoke(NewError(code, message)); },
                    UnityDispatcher.TaskTag.Other);
            }

            public void onAdClick()
            {
                UnityDispatcher.PostTask(() => { _owner.OnClick?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onAdClose()
            {
                UnityDispatcher.PostTask(() => { _owner.OnClosed?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onVideoComplete()
            {
                UnityDispatcher.PostTask(() => { _owner.OnVideoComplete?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onSkippedVideo()
            {
                UnityDispatcher.PostTask(() => { _owner.OnSkippedVideo?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onVideoError(int code, string message)
            {
                UnityDispatcher.PostTask(() => { _owner.OnVideoError?.Invoke(NewError(code, message)); },
                    UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
