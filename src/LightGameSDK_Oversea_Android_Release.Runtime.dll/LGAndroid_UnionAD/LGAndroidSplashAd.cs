/*
 * Implements the abstract splash ad on Android. LoadSplashAd adds timeout, preload, button type
 * and a default code ID to the common request. On success it stores the Java ad, attaches the
 * proxy and raises OnSplashAdLoaded. The load callback has no cached handler but adds a fourth,
 * timeout handler that raises AndroidOnTimeout. ShowSplashAd does not clear the stored object,
 * unlike the reward and interstitial ads, so it stays held until disposal. Java interaction
 * callbacks are queued through UnityDispatcher and renamed onto the splash delegates.
 */
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Android 开屏广告
    /// </summary>
    public class LGAndroidSplashAd : LGAbsSplashAd
    {
        private AndroidJavaObject _ad;

        public override void LoadSplashAd(LGSplashAdRequestParams requestParams)
        {
            var request = LGAndroidAdObjectFactory.NewAdRequest(requestParams);
            request.Set("timeOut", requestParams.timeOut);
            request.Set("preLoad", requestParams.preLoad);
            // The button type enum is sent as its integer value.
            request.Set("splashButtonType", (int) requestParams.splashButtonType);
            request.Set("defaultCodeID", requestParams.defaultCodeId);
            // Uses the four-handler form of the callback: loaded, no cached handler, failed, then
            // timed out.
            LGAndroidAdObjectFactory.LoadAd("loadSplashAd", request, new LGAndroidAdLoadCallback(ad =>
                {
                    _ad = ad;
                    _ad.Call("setInteractionCallback", new InteractionCallback(this));
                    OnSplashAdLoaded?.Invoke();
                }, null, (code, message) => { OnLoadError?.Invoke(code, message); },
                () => { AndroidOnTimeout?.Invoke(); }));
        }

        public override void ShowSplashAd()
        {
            // Shows with no show params and keeps _ad, so disposal is what releases the Java
            // object.
            LGAndroidAdObjectFactory.ShowAd(_ad, null);
        }

        /// <summary>
        /// Base cleanup first, then the Java ad is released and cleared.
        /// </summary>
        protected override void DisposeManagedResources()
        {
            base.DisposeManagedResources();
            _ad?.Dispose();
            _ad = null;
        }

        private sealed class InteractionCallback : AndroidJavaProxy
        {
            private readonly LGAndroidSplashAd _owner;

            public InteractionCallback(LGAndroidSplashAd owner) : base(
                "com.ss.union.game.sdk.ad.ad_mediation.callback.LGSplashAdInteractionCallback")
            {
                _owner = owner;
            }

            public void onAdShow()
            {
                // The Java show event maps to OnWillVisible_Interaction, and the click and close
                // events below map to the splash delegates named "Did".
                UnityDispatcher.PostTask(() => { _owner.OnWillVisible_Interaction?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onAdShowFail(int code, string message)
            {
                UnityDispatcher.PostTask(() => { _owner.OnAdShowFail_Interaction?.Invoke(code, message); },
                    UnityDispatcher.TaskTag.Other);
            }

            public void onAdClick()
            {
                UnityDispatcher.PostTask(() => { _owner.OnDidClick_Interaction?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            /// <summary>
            /// Skip taps arrive on the Android-only skip delegate.
            /// </summary>
            public void onAdSkip()
            {
                UnityDispatcher.PostTask(() => { _owner.Android_OnSkipClick_Interaction?.Invoke(); },
                    UnityDispatcher.TaskTag.Other);
            }

            public void onAdClose()
            {
                UnityDispatcher.PostTask(() => { _owner.OnDidClose_Interaction?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
