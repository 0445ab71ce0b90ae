/*
 * Drives one Android banner. LoadBannerAd sends a request with the close-button flag; when the
 * native side delivers the ad, the wrapper stores it, attaches an interaction proxy and raises
 * OnBannerAdLoaded. ShowBannerAd and RemoveBannerAd act on the stored ad on the Android UI thread
 * and do nothing before a load succeeds. Every interaction event is posted to Unity's main thread
 * and raised on the owning banner, and disposal releases the Java ad.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Android Banner 广告
    /// </summary>
    public class LGAndroidBannerAd : LGAbsBannerAd
    {
        /// <summary>
        /// Set on Unity's main thread by the load handler and read later on the Android UI thread
        /// by show and remove; ShowBannerAd does not clear it.
        /// </summary>
        private AndroidJavaObject _ad;

        public override void LoadBannerAd(LGBannerAdRequestParams bannerAdRequestParams)
        {
            var request = LGAndroidAdObjectFactory.NewAdRequest(bannerAdRequestParams);
            request.Set("allowShowCloseBtn", bannerAdRequestParams.allowShowCloseBtn);
            // No cached handler is passed; load errors go to OnLoadError.
            LGAndroidAdObjectFactory.LoadAd("loadBannerAd", request, new LGAndroidAdLoadCallback(ad =>
            {
                _ad = ad;
                _ad.Call("setInteractionCallback", new InteractionCallback(this));
                OnBannerAdLoaded?.Invoke();
            }, null, (code, message) => { OnLoadError?.Invoke(code, message); }));
        }

        public override void ShowBannerAd(int x, int y)
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                // x and y are passed straight to the native show call along with the activity.
                _ad?.Call("show", LGAndroidCoreObjectFactory.GetActivity(), x, y);
            });
        }

        // 未加载成功时没有可移除的 Banner
        public override void RemoveBannerAd()
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() => { _ad?.Call("remove"); });
        }

        protected override void DisposeManagedResources()
        {
            base.DisposeManagedResources();
            _ad?.Dispose();
            // Cleared after disposing, so later show or remove calls skip the released object.
            _ad = null;
        }

        private sealed class InteractionCallback : AndroidJavaProxy
        {
            private readonly LGAndroidBannerAd _owner;

            public InteractionCallback(LGAndroidBannerAd owner) : base(
                "com.ss.union.game.sdk.ad.ad_mediation.callback.LGBannerAdInteractionCallback")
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
                UnityDispatcher.PostTask(() => { _owner.OnAdClicked_Interaction?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onAdOpened()
            {
                UnityDispatcher.PostTask(() => { _owner.OnAdOpened_Interaction?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            // reasonsJson: 关闭原因列表, JSON 数组
            public void onAdClose(string reasonsJson)
            {
                UnityDispatcher.PostTask(() =>
                {
                    var reasons = new List<Dictionary<string, object>>();
                    // reasonsJson must be a JSON array whose items are objects; each item becomes
                    // one dictionary in the list passed to OnAdDidClosed.
                    foreach (var reason in (List<object>) Json.Deserialize(reasonsJson))
                    {
                        reasons.Add((Dictionary<string, object>) reason);
                    }

                    _owner.OnAdDidClosed?.Invoke(reasons);
                }, UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
