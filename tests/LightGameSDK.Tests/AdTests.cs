using System;
using System.Collections.Generic;
using System.Linq;
using FenvaDex.Union;
using LightGameSDK.Ad;
using UnityEngine;
using Xunit;

namespace LightGameSDK.Tests
{
    public class AdTests : HostTest
    {
        private static object Request(string load, string field)
        {
            return ((AndroidJavaObject) Call(load).Args[1]).Get<object>(field);
        }

        private static int Count(string method)
        {
            return UnityStandIn.JavaCalls.Count(c => c.Method == method);
        }

        private static void Interact(string callback, params object[] args)
        {
            Answer("setInteractionCallback", callback, args);
        }

        [Fact]
        public void RewardAdLoadsShowsAndRaisesEachEvent()
        {
            var reward = Add<LightGameRewardAd>();
            reward.androidAdId = "rv-1";
            reward.userID = "u1";
            reward.rewardName = "gold";
            reward.rewardAmount = 50;
            reward.mediaExtraKey = "k";
            reward.mediaExtra = "v";
            reward.orientation = ORIENTATION.VERTICAL;
            reward.ritScenesType = LGRitScenesType.HOME_GET_BONUS;
            reward.customRitScenes = "shop";
            On(reward.onRewardAdLoaded, "loaded");
            On(reward.onRewardAdCached, "cached");
            On(reward.onLoadError, "loadError");
            On(reward.onAdShow, "show");
            On(reward.onShowFail, "showFail");
            On(reward.onAdClick, "click");
            On(reward.onAdClose, "close");
            On(reward.onVideoComplete, "complete");
            On(reward.onVideoError, "videoError");
            On(reward.onSkippedVideo, "skip");
            reward.onRewardAdVerify.AddListener((verify, amount, name) => Events.Add($"verify {verify} {amount} {name}"));

            reward.ShowAd();
            Assert.Equal(new object[] { "rv-1", 1080, 1920, 1, "u1", "gold", 50, "k", "v" }, new[]
            {
                "codeID", "width", "height", "orientation", "userID", "rewardName", "rewardAmount", "mediaExtraKey", "mediaExtra"
            }.Select(f => Request("loadRewardVideoAd", f)));
            Answer("loadRewardVideoAd", "onError", 20001, "no fill");
            Assert.False(reward.IsReady());
            Answer("loadRewardVideoAd", "onAdLoad", JavaObject());
            Answer("loadRewardVideoAd", "onAdCached");
            Assert.True(reward.IsReady());
            reward.ShowAdWithSenseInfo();
            foreach (var callback in new[] { "onAdShow", "onAdClick", "onVideoComplete", "onVideoError", "onSkippedVideo", "onAdClose" })
            {
                Interact(callback);
            }

            Interact("onRewardVerify", true, 50f, "gold");
            Interact("onAdShowFail", 3, "expired");

            Assert.Equal(new object[] { 5, "shop" }, Call("show").Args.Skip(1));
            Assert.False(reward.IsReady());
            Assert.Equal(new[]
            {
                "loadError 20001 no fill", "loaded", "cached", "show", "click", "complete", "videoError", "skip", "close",
                "verify True 50 gold", "showFail 3 expired"
            }, Events);
            reward.ShowAd();
            Assert.Equal(2, Count("loadRewardVideoAd"));
            Assert.Equal(1, Count("show"));
        }

        [Fact]
        public void RewardAdShowsWithoutSceneAndLetsGoOnDestroy()
        {
            var reward = Add<LightGameRewardAd>();
            reward.LoadAd();
            Answer("loadRewardVideoAd", "onAdLoad", JavaObject());

            reward.ShowAd();
            Assert.Single(Call("show").Args);
            reward.LoadAd();
            Answer("loadRewardVideoAd", "onAdLoad", JavaObject());
            UnityEngine.Object.Destroy(reward.gameObject);

            Assert.False(reward.IsReady());
        }

        [Fact]
        public void SplashLoadsWithItsParamsAndRaisesItsEvents()
        {
            var splash = Add<LightGameSplashAd>();
            splash.androidAdId = "sp-1";
            splash.androidDefaultAdId = "sp-default";
            splash.timeOut = 4500;
            splash.buttonType = SPLASH_BUTTON_TYPE.DOWNLOAD_BAR;
            splash.preLoad = true;
            On(splash.onSplashAdLoaded, "loaded");
            On(splash.onLoadError, "loadError");
            On(splash.onTimeout, "timeout");
            On(splash.onWillVisible, "visible");
            On(splash.onDidClick, "click");
            On(splash.onSkipClick, "skip");
            On(splash.onDidClose, "close");
            On(splash.onShowFail, "showFail");

            splash.Show();
            splash.LoadAd();
            Answer("loadSplashAd", "onTimeout");
            Answer("loadSplashAd", "onError", 1, "x");
            Answer("loadSplashAd", "onAdLoad", JavaObject());
            splash.Show();
            foreach (var callback in new[] { "onAdShow", "onAdClick", "onAdSkip", "onAdClose" })
            {
                Interact(callback);
            }

            Interact("onAdShowFail", 2, "y");

            Assert.Equal(new object[] { "sp-1", 4500, true, 2, "sp-default" },
                new[] { "codeID", "timeOut", "preLoad", "splashButtonType", "defaultCodeID" }.Select(f => Request("loadSplashAd", f)));
            Assert.Single(Call("show").Args);
            Assert.Equal(new[] { "timeout", "loadError 1 x", "loaded", "visible", "click", "skip", "close", "showFail 2 y" }, Events);
        }

        [Fact]
        public void BannerShowsAtCustomAndPresetPositionsAndCloses()
        {
            Screen.width = 1080;
            Screen.height = 1920;
            Screen.safeArea = new Rect(0, 40, 1080, 1780);
            var banner = Add<LightGameBannerAd>();
            banner.androidAdId = "bn-1";
            banner.expectedImageSize = new Vector2Int(600, 90);
            banner.allowShowCloseBtn = true;
            banner.customPosition = new Vector2Int(12, 34);
            List<Dictionary<string, object>> closed = null;
            banner.onAdClosed.AddListener(list => closed = list);
            On(banner.onBannerAdLoaded, "loaded");
            On(banner.onLoadError, "loadError");
            On(banner.onAdShow, "show");
            On(banner.onAdClicked, "click");
            On(banner.onAdOpened, "opened");
            On(banner.onShowFail, "showFail");

            banner.LoadAd();
            Answer("loadBannerAd", "onError", 7, "x");
            banner.ShowAtCustomPosition();
            Answer("loadBannerAd", "onAdLoad", JavaObject());
            banner.ShowAtCustomPosition();
            banner.position = LGBannerPosition.Top;
            banner.ShowAtPresetPosition();
            banner.position = LGBannerPosition.Bottom;
            banner.ShowAtPresetPosition();
            banner.position = (LGBannerPosition) 9;
            Assert.Throws<ArgumentOutOfRangeException>(() => banner.ShowAtPresetPosition());
            banner.Remove();
            foreach (var callback in new[] { "onAdShow", "onAdClick", "onAdOpened" })
            {
                Interact(callback);
            }

            Interact("onAdShowFail", 8, "y");
            Interact("onAdClose", "[{\"id\":1,\"name\":\"不感兴趣\"}]");

            Assert.Equal(new object[] { "bn-1", 600, 90, true },
                new[] { "codeID", "width", "height", "allowShowCloseBtn" }.Select(f => Request("loadBannerAd", f)));
            Assert.Equal(new[] { "12,34", "240,100", "240,1790" },
                UnityStandIn.JavaCalls.Where(c => c.Method == "show").Select(c => $"{c.Args[1]},{c.Args[2]}"));
            Assert.Equal(1, Count("remove"));
            Assert.Equal("不感兴趣", closed.Single()["name"]);
            Assert.Equal(new[] { "loadError 7 x", "loaded", "show", "click", "opened", "showFail 8 y" }, Events);
        }

        [Fact]
        public void InterstitialLoadsShowsAndRaisesAdErrors()
        {
            var interstitial = Add<LightGameInterstitialAd>();
            interstitial.androidAdId = "is-1";
            interstitial.userID = "u2";
            interstitial.ritScenesType = LGRitScenesType.GAME_FINISH_REWARDS;
            var errors = new List<string>();
            interstitial.onLoadFail.AddListener(e => errors.Add($"load {e.Code} {e.Message}"));
            interstitial.onShowFail.AddListener(e => errors.Add($"show {e.Code} {e.Message}"));
            interstitial.onVideoError.AddListener(e => errors.Add($"video {e.Code} {e.Message}"));
            On(interstitial.onLoaded, "loaded");
            On(interstitial.onCached, "cached");
            On(interstitial.onAdShow, "show");
            On(interstitial.onClicked, "click");
            On(interstitial.onClosed, "close");
            On(interstitial.onVideoComplete, "complete");
            On(interstitial.onSkippedVideo, "skip");

            interstitial.ShowAdWithSenseInfo();
            Answer("loadInterstitialFullAd", "onError", 40, "no fill");
            Answer("loadInterstitialFullAd", "onAdLoad", JavaObject());
            Answer("loadInterstitialFullAd", "onAdCached");
            Assert.True(interstitial.IsReady());
            interstitial.ShowAdWithSenseInfo();
            foreach (var callback in new[] { "onAdShow", "onAdClick", "onVideoComplete", "onSkippedVideo", "onAdClose" })
            {
                Interact(callback);
            }

            Interact("onAdShowFail", 41, "a");
            Interact("onVideoError", 42, "b");
            interstitial.ShowAd();

            Assert.Equal(new object[] { "is-1", "u2" }, new[] { "codeID", "userID" }.Select(f => Request("loadInterstitialFullAd", f)));
            Assert.Equal(new object[] { 10, null }, Call("show").Args.Skip(1));
            Assert.Equal(new[] { "load 40 no fill", "show 41 a", "video 42 b" }, errors);
            Assert.Equal(new[] { "loaded", "cached", "show", "click", "complete", "skip", "close" }, Events);
            Assert.Equal(2, Count("loadInterstitialFullAd"));
            Assert.False(interstitial.IsReady());
        }

        [Fact]
        public void FullScreenVideoLoadsShowsAndRaisesItsEvents()
        {
            var video = Add<LightGameFullScreenVideoAd>();
            video.androidAdId = "fs-1";
            video.userID = "u3";
            On(video.onFullScreenVideoAdLoaded, "loaded");
            On(video.onFullScreenVideoAdCached, "cached");
            On(video.onLoadError, "loadError");
            On(video.onAdShow, "show");
            On(video.onVideoAdClick, "click");
            On(video.onVideoComplete, "complete");
            On(video.onVideoError, "videoError");
            On(video.onSkippedVideo, "skip");
            On(video.onAdClose, "close");
            On(video.onShowFail, "showFail");

            video.ShowAd();
            Answer("loadFullScreenVideoAd", "onError", 1, "x");
            Answer("loadFullScreenVideoAd", "onAdLoad", JavaObject());
            Answer("loadFullScreenVideoAd", "onAdCached");
            video.ShowAd();
            foreach (var callback in new[] { "onAdShow", "onAdClick", "onVideoComplete", "onVideoError", "onSkippedVideo", "onAdClose" })
            {
                Interact(callback);
            }

            Interact("onAdShowFail", 2, "y");

            Assert.Equal(new object[] { "fs-1", "u3" }, new[] { "codeID", "userID" }.Select(f => Request("loadFullScreenVideoAd", f)));
            Assert.Single(Call("show").Args);
            Assert.False(video.IsReady());
            Assert.Equal(new[]
            {
                "loadError 1 x", "loaded", "cached", "show", "click", "complete", "videoError", "skip", "close", "showFail 2 y"
            }, Events);
        }

        [Fact]
        public void NativeAdsLoadRenderShowAndRemove()
        {
            var loader = LGSDKAd.MediationAdService.CreateNativeLoader();
            List<INativeAd> ads = null;
            loader.OnLoaded += (sender, list) => ads = list;
            loader.OnLoadError += (sender, e) => Events.Add($"loadError {e.Code} {e.Message}");
            var adList = JavaObject();
            var javaAds = new[] { JavaObject(), JavaObject() };
            UnityStandIn.JavaAnswer = c => c.Target == adList ? c.Method == "size" ? 2 : (object) javaAds[(int) c.Args[0]]
                : c.Method == "getPreEcpm" ? "12.5" : null;
            var request = new LGNativeAdRequestParams { android_AdId = "na-1", AdCount = 2, AdSize = new Vector2Int(640, 360), Muted = true };
            Assert.Throws<ArgumentException>(() => request.AdSize = Vector2Int.zero);

            loader.LoadNativeAd(request);
            Answer("loadNativeAd", "onError", 5, "x");
            Answer("loadNativeAd", "onAdLoad", adList);
            var ad = ads[1];
            ad.OnRenderSuccess += (sender, size) => Events.Add($"rendered {size.Width}x{size.Height}");
            ad.OnRenderFail += (sender, e) => Events.Add($"renderFail {e.Code}");
            ad.OnShow += (sender, e) => Events.Add("show");
            ad.OnClose += (sender, e) => Events.Add("close");
            ad.OnVideoError += (sender, e) => Events.Add($"videoError {e.Message}");
            ad.Render();
            Interact("onRenderSuccess", 640f, 360f);
            Interact("onRenderFail", 6, "y");
            ad.ShowNativeAd(10, 20);
            Interact("onAdShow");
            Interact("onVideoError", 7, "z");
            Interact("onAdClose");
            ad.Remove();

            Assert.Equal(new object[] { "na-1", 640, 360, 2, true },
                new[] { "codeID", "width", "height", "adCount", "muted" }.Select(f => Request("loadNativeAd", f)));
            Assert.Equal(2, ads.Count);
            Assert.Equal("12.5", ad.PreEcpm);
            Assert.All(new[] { "render", "show", "remove" }, m => Assert.Same(javaAds[1], Call(m).Target));
            Assert.Equal(new object[] { 10f, 20f }, Call("show").Args.Skip(1));
            Assert.Equal(new[] { "loadError 5 x", "rendered 640x360", "renderFail 6", "show", "videoError z", "close" }, Events);
        }

        [Fact]
        public void AdToolsSwitchesCoordinatesAndUserValueGroup()
        {
            var service = LGSDKAd.MediationAdService;
            UnityStandIn.JavaAnswer = c => c.Method == "getLongitude" ? 116.4f : c.Method == "getLatitude" ? 39.9f
                : c.Method == "getUserValueGroup" ? "{\"group\":\"high\",\"score\":3}" : c.Method.EndsWith("Switch") ? (object) true : null;

#pragma warning disable CS0618
            service.BlockPersonalizedAds(true);
#pragma warning restore CS0618
            service.ConfigPersonalAdsSwitchIsOn(true);
            service.SetLocationPermissionSwitch(false);
            service.ConfigCAIDSwitchIsOn(true);
            service.ConfigLongitude(116.4f);
            service.ConfigLatitude(39.9f);

            Assert.Equal(new[] { "setPersonalAdsSwitch False", "setPersonalAdsSwitch True", "setLocationPermissionSwitch False",
                "setCAIDSwitch True", "setLongitude 116.4", "setLatitude 39.9" },
                UnityStandIn.JavaCalls.Where(c => c.Method.StartsWith("set")).Select(c => $"{c.Method} {c.Args[0]}"));
            Assert.True(service.FetchCurrentPersonalAdsSwitchState() && service.GetLocationPermissionSwitch()
                && service.FetchCurrentCAIDSwitchState());
            Assert.Equal((116.4f, 39.9f), (service.CurrentLongitude(), service.CurrentLatitude()));
            Assert.Equal(new Dictionary<string, object> { { "group", "high" }, { "score", 3L } }, service.getUserValueGroup());
        }

        [Fact]
        public void OptRewardAndInterstitialManagersLoadThenShowInOneCall()
        {
            var rewardManager = LGSDKOptAd.OptAdService.CreateRewardAdManager();
            rewardManager.OnShow += () => Events.Add("reward show");
            rewardManager.OnShowFail += e => Events.Add($"reward fail {e.Code}");
            rewardManager.OnClick += () => Events.Add("reward click");
            rewardManager.OnSkippedVideo += () => Events.Add("reward skip");
            rewardManager.OnClosed += () => Events.Add("reward close");
            rewardManager.OnRewardAdVerify += (verify, amount, name) => Events.Add($"reward verify {verify} {amount} {name}");
            var interstitialManager = LGSDKOptAd.OptAdService.CreateInterstitialAd();
            interstitialManager.OnShow += () => Events.Add("interstitial show");
            interstitialManager.OnShowFail += e => Events.Add($"interstitial fail {e.Code}");
            interstitialManager.OnVideoComplete += () => Events.Add("interstitial complete");
            interstitialManager.OnRenderError += e => Events.Add($"interstitial render {e.Code}");
            interstitialManager.OnClosed += () => Events.Add("interstitial close");

            rewardManager.ShowRewardVideoAd(new LGRewardVideoAdRequestParams { android_AdId = "rv" },
                new LGShowAdParams { RitScenesType = LGRitScenesType.HOME_OPEN_BONUS, CustomRitScenes = "c" });
            Answer("loadRewardVideoAd", "onError", 11, "x");
            Assert.Equal(0, Count("show"));
            Answer("loadRewardVideoAd", "onAdLoad", JavaObject());
            Assert.Equal(new object[] { 1, "c" }, Call("show").Args.Skip(1));
            foreach (var callback in new[] { "onAdShow", "onAdClick", "onSkippedVideo", "onAdClose" })
            {
                Interact(callback);
            }

            Interact("onRewardVerify", true, 1f, "gem");
            interstitialManager.ShowInterstitialFullAd(new LGInterstitialAdParams { android_AdId = "is" });
            Answer("loadInterstitialFullAd", "onError", 12, "y");
            Answer("loadInterstitialFullAd", "onAdLoad", JavaObject());
            Assert.Single(Call("show").Args);
            foreach (var callback in new[] { "onAdShow", "onVideoComplete", "onAdClose" })
            {
                Interact(callback);
            }

            Interact("onVideoError", 13, "z");
            Interact("onAdShowFail", 14, "w");

            Assert.Equal(new[]
            {
                "reward fail 11", "reward show", "reward click", "reward skip", "reward close", "reward verify True 1 gem",
                "interstitial fail 12", "interstitial show", "interstitial complete", "interstitial close",
                "interstitial render 13", "interstitial fail 14"
            }, Events);
        }

        [Fact]
        public void OptBannerManagerShowsOnceLoadedAndRemovesById()
        {
            Screen.width = 1080;
            Screen.height = 1920;
            Screen.safeArea = new Rect(0, 80, 1080, 1760);
            var manager = LGSDKOptAd.OptAdService.CreateBannerAd();
            manager.OnShow += () => Events.Add("show");
            manager.OnShowFail += e => Events.Add($"fail {e.Code}");
            manager.OnClick += () => Events.Add("click");
            manager.OnAdDidClosed += list => Events.Add($"closed {list.Count}");
            var topBanner = JavaObject();

            manager.ShowBanner("ios", "bn-top", LGBannerPosition.Top);
            Answer("loadBannerAd", "onAdLoad", topBanner);
            manager.ShowBanner("ios", "bn-xy", 5, 6);
            Answer("loadBannerAd", "onError", 9, "x");
            Interact("onAdShow");
            Interact("onAdClick");
            Interact("onAdClose", "[]");
            manager.RemoveBanner("ios", "bn-top");
            manager.RemoveBanner("ios", "bn-xy");

            Assert.Equal(new object[] { "bn-xy", 600, 90 }, new[] { "codeID", "width", "height" }.Select(f => Request("loadBannerAd", f)));
            Assert.Equal(new object[] { 240, 80 }, Call("show").Args.Skip(1));
            Assert.Same(topBanner, Call("remove").Target);
            Assert.Equal(1, Count("remove"));
            Assert.Equal(new[] { "fail 9", "show", "click", "closed 0" }, Events);

            manager.ShowBanner("ios", "bn-1", 40, 60);
            manager.RemoveBanner("ios", "bn-1");
            Answer("loadBannerAd", "onAdLoad", JavaObject());
            Assert.Equal(1, Count("show"));
        }
    }
}
