/*
 * Loads native (feed) ads in batches and wraps each one for rendering and placement. LoadNativeAd
 * adds the count and mute flag to the common request and asks the factory to load. On success it
 * walks the returned Java list with size/get, wraps every element in an LGAndroidNativeAd, and
 * raises OnLoaded once with the whole batch; on failure it raises OnLoadError. Each wrapped ad
 * must be rendered before it is shown: Render attaches the interaction proxy and renders against
 * the current Activity, ShowNativeAd places it, and Remove takes it down. All three run on the
 * Android UI thread, and the ad's proxy events are queued through UnityDispatcher with the ad as
 * sender.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Android 信息流广告加载器
    /// </summary>
    public class LGAndroidNativeAdLoader : INativeAdLoader
    {
        public event EventHandler<List<INativeAd>> OnLoaded;

        public event EventHandler<LGAdError> OnLoadError;

        public void LoadNativeAd(LGNativeAdRequestParams adRequestParams)
        {
            var request = LGAndroidAdObjectFactory.NewAdRequest(adRequestParams);
            // Number of ads requested in one load; the returned list is handled whatever its size.
            request.Set("adCount", adRequestParams.AdCount);
            request.Set("muted", adRequestParams.Muted);
            // The cached handler is null because this loader exposes no cached event.
            LGAndroidAdObjectFactory.LoadAd("loadNativeAd", request, new LGAndroidAdLoadCallback(adList =>
            {
                var ads = new List<INativeAd>();
                // The size comes from the Java list. A size of 0 still raises OnLoaded, with an
                // empty list.
                int size = adList.Call<int>("size");
                for (var i = 0; i < size; i++)
                {
                    // Element i is fetched with get(i) and wrapped one to one, so list order is
                    // preserved.
                    ads.Add(new LGAndroidNativeAd(adList.Call<AndroidJavaObject>("get", i)));
                }

                // Raised with the loader as sender, once per successful load.
                OnLoaded?.Invoke(this, ads);
            }, null, (code, message) => { OnLoadError?.Invoke(this, new LGAdError() { Code = code, Message = message }); }));
        }
    }

    /// <summary>
    /// Android 信息流广告
    /// </summary>
    public class LGAndroidNativeAd : INativeAd
    {
        /// <summary>
        /// The Java ad this wrapper drives; it is fixed for the wrapper's lifetime.
        /// </summary>
        private readonly AndroidJavaObject _ad;

        public LGAndroidNativeAd(AndroidJavaObject ad)
        {
            _ad = ad;
        }

        /// <summary>
        /// These properties call into Java on every read; nothing is cached on the C# side.
        /// </summary>
        public string PreEcpm => _ad.Call<string>("getPreEcpm");

        public string SlotId => _ad.Call<string>("getSlotId");

        public string AdnName => _ad.Call<string>("getAdnName");

        public event EventHandler OnShow;
        public event EventHandler OnClick;
        public event EventHandler OnClose;
        public event EventHandler<LGAdError> OnRenderFail;
        public event EventHandler<LGNativeAdRenderSuccessArgs> OnRenderSuccess;
        public event EventHandler OnVideoStart;
        public event EventHandler OnVideoPause;
        public event EventHandler OnVideoResume;
        public event EventHandler OnVideoCompleted;
        public event EventHandler<LGAdError> OnVideoError;

        /// <summary>
        /// The interaction proxy is attached here rather than at load time, so no events arrive
        /// before Render. It is set before render so that onRenderSuccess or onRenderFail reach
        /// this wrapper.
        /// </summary>
        public void Render()
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                _ad.Call("setInteractionCallback", new InteractionCallback(this));
                _ad.Call("render", LGAndroidCoreObjectFactory.GetActivity());
            });
        }

        /// <summary>
        /// Passes the Activity and the x and y coordinates as floats to the Java show method, on
        /// the UI thread.
        /// </summary>
        public void ShowNativeAd(float x, float y)
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                _ad.Call("show", LGAndroidCoreObjectFactory.GetActivity(), x, y);
            });
        }

        /// <summary>
        /// Queued on the UI thread like Render and Show.
        /// </summary>
        public void Remove()
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() => { _ad.Call("remove"); });
        }

        private sealed class InteractionCallback : AndroidJavaProxy
        {
            private readonly LGAndroidNativeAd _owner;

            public InteractionCallback(LGAndroidNativeAd owner) : base(
                "com.ss.union.game.sdk.ad.ad_mediation.callback.LGNativeAdInteractionCallback")
            {
                _owner = owner;
            }

            /// <summary>
            /// Hands the owner to the raise delegate and queues it with TaskTag.Other, so each
            /// callback below is a single line.
            /// </summary>
            private void Post(Action<LGAndroidNativeAd> raise)
            {
                UnityDispatcher.PostTask(() => { raise(_owner); }, UnityDispatcher.TaskTag.Other);
            }

            /// <summary>
            /// Rendered width and height from Java are copied into the event args.
            /// </summary>
            public void onRenderSuccess(float width, float height)
            {
                Post(ad => ad.OnRenderSuccess?.Invoke(ad, new LGNativeAdRenderSuccessArgs() { Width = width, Height = height }));
            }

            public void onRenderFail(int code, string message)
            {
                Post(ad => ad.OnRenderFail?.Invoke(ad, new LGAdError() { Code = code, Message = message }));
            }

            public void onAdShow()
            {
                Post(ad => ad.OnShow?.Invoke(ad, EventArgs.Empty));
            }

            public void onAdClick()
            {
                Post(ad => ad.OnClick?.Invoke(ad, EventArgs.Empty));
            }

            public void onAdClose()
            {
                Post(ad => ad.OnClose?.Invoke(ad, EventArgs.Empty));
            }

            public void onVideoStart()
            {
                Post(ad => ad.OnVideoStart?.Invoke(ad, EventArgs.Empty));
            }

            public void onVideoPause()
            {
                Post(ad => ad.OnVideoPause?.Invoke(ad, EventArgs.Empty));
            }

            public void onVideoResume()
            {
                Post(ad => ad.OnVideoResume?.Invoke(ad, EventArgs.Empty));
            }

            public void onVideoCompleted()
            {
                Post(ad => ad.OnVideoCompleted?.Invoke(ad, EventArgs.Empty));
            }

            public void onVideoError(int code, string message)
            {
                Post(ad => ad.OnVideoError?.Invoke(ad, new LGAdError() { Code = code, Message = message }));
            }
        }
    }
}
