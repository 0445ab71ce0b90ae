/*
 * Drives each DevKit service through the HostTest helpers. A test calls an SDK method, which
 * records a Java call in UnityStandIn.JavaCalls. Answer then invokes a named callback on the proxy
 * that call handed over and runs a frame, so the results are in place before the asserts. Tests
 * that need Java return values set UnityStandIn.JavaAnswer, and exceptions logged as
 * LogType.Exception collect in Exceptions. The HostTest constructor resets the Java side, so each
 * test's call log starts empty.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using FenvaDex.Union;
using FenvaDex.Union.AgeLevel;
using FenvaDex.Union.Announcement;
using FenvaDex.Union.AntiAddiction;
using FenvaDex.Union.PersonalPrivacySetting;
using LightGameSDK.Service;
using UnityEngine;
using Xunit;

namespace LightGameSDK.Tests
{
    /// <summary>
    /// Inherits HostTest so each test gets a fresh Java call log and its own Exceptions list,
    /// filled while frames run.
    /// </summary>
    public class DevKitServicesTests : HostTest
    {
        [Fact]
        public void AgeTipRaisesShowAndClose()
        {
            var events = new List<string>();
            LGAgeLevelService.Instance.OnShow += () => events.Add("show");
            LGAgeLevelService.Instance.OnClose += () => events.Add("close");

            LGAgeLevelService.Instance.OpenAgeTip();
            // Both callbacks go to the proxy handed over by OpenAgeTip, so show and close arrive
            // in the order they are answered.
            Answer("openAgeTip", "onShow");
            Answer("openAgeTip", "onClose");
            LGAgeLevelService.Instance.CloseAgeLevelHint();

            Assert.Equal(new[] { "show", "close" }, events);
            // Checks the recorded target of the closeAgeTip call, whose ClassName here is
            // "getAgeAppropriateTips".
            Assert.Equal("getAgeAppropriateTips", Call("closeAgeTip").Target.ClassName);
        }

        [Fact]
        public void AnnouncementCountAndWindow()
        {
            var service = LGAnnouncementService.Instance;
            LGAnnouncementCountModel model = null;
            var errors = new List<LGAnnouncementError>();
            var events = new List<string>();
            service.OnQueryCountSuccess += m => model = m;
            // The query and the window share one errors list, so the asserts can read failure
            // codes in the order they were answered, 40 then 41.
            service.OnQueryCountFail += errors.Add;
            service.OnOpenSuccess += () => events.Add("show");
            service.OnClose += () => events.Add("close");
            service.OnOpenFail += errors.Add;

            service.QueryCount();
            // The Java fields unread_count 2 and total 7 become UnreadCount 2 and TotalCount 7 on
            // the model.
            Answer("queryCount", "onSuccess", JavaObject(("unread_count", 2), ("total", 7)));
            // A failure answered after a success on the same proxy still reaches OnQueryCountFail.
            Answer("queryCount", "onFail", 40, "no network");
            service.OpenWindow();
            Answer("openWindow", "onShow");
            Answer("openWindow", "onClose");
            Answer("openWindow", "onFail", 41, "busy");

            Assert.Equal(2, model.UnreadCount);
            Assert.Equal(7, model.TotalCount);
            Assert.Equal(new[] { "show", "close" }, events);
            Assert.Equal(new[] { 40, 41 }, errors.ConvertAll(e => e.Code));
            Assert.Equal("busy", errors[1].Message);
        }

        [Fact]
        public void PersonalPrivacySettingWindowRaisesShowAndClose()
        {
            var events = new List<string>();
            LGPersonalPrivacySettingService.Instance.OnShow += () => events.Add("show");
            LGPersonalPrivacySettingService.Instance.OnClose += () => events.Add("close");

            LGPersonalPrivacySettingService.Instance.OpenPersonalPrivacySettingsWindow();
            Answer("openPersonalPrivacySettingWindow", "onShow");
            Answer("openPersonalPrivacySettingWindow", "onClose");

            Assert.Equal(new[] { "show", "close" }, events);
        }

        [Fact]
        public void DiversionRewardMapAndReportResult()
        {
            var rewards = new List<Dictionary<string, int>>();
            bool? reported = null;
            // These use =, not +=, so they replace any handler set before.
            LGDiversionService.Instance.OnResultReward = rewards.Add;
            LGDiversionService.Instance.ResultReward = b => reported = b;
            var json = JavaObject();
            var empty = JavaObject();
            // Only toString calls get an answer: the json object reads as a two-key JSON object,
            // any other target as "{}", and other methods get null.
            UnityStandIn.JavaAnswer = c => c.Method != "toString" ? null : c.Target == json ? "{\"coin\":5,\"gem\":2}" : "{}";

            LGDiversionService.Instance.setCrossDiversionDIYRewardCallback();
            Answer("setCrossDiversionDIYRewardCallback", "result", json);
            // Both the "{}" object and the null answer that follows yield a null dictionary rather
            // than an empty one, as the assert on rewards[1] and rewards[2] shows.
            Answer("setCrossDiversionDIYRewardCallback", "result", empty);
            Answer("setCrossDiversionDIYRewardCallback", "result", null);
            // The string passed here becomes the first Java argument, and the boolean answered on
            // its proxy is handed to ResultReward.
            LGDiversionService.Instance.reportCrossDiversionDIYRewardCallback("qq");
            Answer("reportCrossDiversionDIYRewardCallback", "result", true);

            Assert.Equal(new Dictionary<string, int> { { "coin", 5 }, { "gem", 2 } }, rewards[0]);
            Assert.Equal(new Dictionary<string, int>[] { null, null }, rewards.GetRange(1, 2));
            Assert.Equal("qq", Call("reportCrossDiversionDIYRewardCallback").Args[0]);
            Assert.True(reported);
        }

        [Fact]
        public void FloatBallAdVolumeAndBalls()
        {
            var rewarded = false;
            // The reward action only runs when Java answers onReward on the proxy this call handed
            // over.
            LGSDKDevKit.FloatBallService.TryShowAdVolumeInRewardVideoScene(() => rewarded = true);
            Answer("tryShowAdVolumeInRewardVideoScene", "onReward");
            LGSDKDevKit.FloatBallService.ExitAdVolumeMode();
            LGSDKDevKit.FloatBallService.CreateBall();
            // The overload with coordinates sends the same Activity object as the no-argument
            // form, followed by 30 and 40.
            LGSDKDevKit.FloatBallService.CreateBall(30, 40);

            Assert.True(rewarded);
            Assert.Equal("com.ss.union.game.sdk.core.vapp.LGFloatBallUtils", Call("exitAdVolumeMode").Target.ClassName);
            var balls = UnityStandIn.JavaCalls.FindAll(c => c.Method == "createBall");
            // The no-argument CreateBall sends only the Activity, checked below by its class name.
            Assert.Single(balls[0].Args);
            Assert.Equal(new object[] { balls[0].Args[0], 30, 40 }, balls[1].Args);
            Assert.Equal("android.app.Activity", ((AndroidJavaObject) balls[0].Args[0]).ClassName);
        }

        [Fact]
        public void SensitiveWordsMapEachCodeAndThrowOnAnother()
        {
            var serviceBase = Add<LightGameServiceBase>();
            var results = new List<SensitiveWordsEnum>();
            serviceBase.onVerify.AddListener(results.Add);

            // Each pass starts a new verification, so Answer reaches the newest proxy. Codes 1, 2,
            // 3 and -1 map to PASS, SELF_SEESING, REJIECT and NET_ERROR. Code 9 matches none, adds
            // no result and logs the exception checked below.
            foreach (var code in new[] { 1, 2, 3, -1, 9 })
            {
                serviceBase.VerifySensitiveWords("hello");
                Answer("verifySensitiveWords", "onResult", code);
            }

            // The static service hands the result to the delegate passed in. Answering 1 adds the
            // fifth entry, PASS.
            LGDevKitBaseService.Instance.VerifySensitiveWords("hi", results.Add);
            Answer("verifySensitiveWords", "onResult", 1);

            Assert.Equal(new[]
            {
                SensitiveWordsEnum.PASS, SensitiveWordsEnum.SELF_SEESING, SensitiveWordsEnum.REJIECT,
                SensitiveWordsEnum.NET_ERROR, SensitiveWordsEnum.PASS
            }, results);
            Assert.Contains("Exception: 未正确匹配敏感词结果", Exceptions);
            Assert.Equal("hi", Call("verifySensitiveWords").Args[0]);
        }

        [Fact]
        public void SensitiveWordsWithoutCallbackAskNothing()
        {
            // With a null callback no Java call is made at all, so no proxy exists to answer.
            LGDevKitBaseService.Instance.VerifySensitiveWords("hello", null);

            Assert.DoesNotContain(UnityStandIn.JavaCalls, c => c.Method == "verifySensitiveWords");
        }

        [Fact]
        public void ProtocolsAndAgeLimitTips()
        {
            var serviceBase = Add<LightGameServiceBase>();
            // Only fetchAgeLimitTips returns a value; the protocol calls get null.
            UnityStandIn.JavaAnswer = c => c.Method == "fetchAgeLimitTips" ? "适合12岁以上" : null;

            serviceBase.OpenUserProtocol();
            serviceBase.OpenPrivacyProtocol();
            LGDevKitBaseService.Instance.OpenIdentifyProtocol();

            Assert.Equal("适合12岁以上", LGSDKDevKit.DevKitBaseService.FetchAgeLimitTips());
            // The whole call log equals these four names, so each open and the fetch made exactly
            // one Java call, in this order.
            Assert.Equal(new[] { "openUserProtocol", "openPrivacyProtocol", "openIdentifyProtocol", "fetchAgeLimitTips" },
                UnityStandIn.JavaCalls.ConvertAll(c => c.Method));
        }

        [Fact]
        public void DeviceInfoQueryAndCloseWithTheirFailPaths()
        {
            var deviceInfo = Add<LightGameDeviceInfo>();
            Dictionary<string, object> info = null;
            var events = new List<string>();
            deviceInfo.onQueryDevicePrivacyInfoSuccess.AddListener(d => info = d);
            deviceInfo.onQueryDevicePrivacyInfoFail.AddListener((i, s) => events.Add($"query {i} {s}"));
            deviceInfo.onCloseDeviceSuccess.AddListener(s => events.Add("closed " + s));
            deviceInfo.onCloseDeviceFail.AddListener((i, s) => events.Add($"close {i} {s}"));

            deviceInfo.QueryDevicePrivacyInfo();
            // The JSON is parsed into a Dictionary<string, object>. Whole numbers become long
            // (12L), decimals double, null stays null, arrays become List<object> and nested
            // objects become nested dictionaries, as the asserts below check.
            Answer("queryDevicePrivacyInfo", "onQuerySuccess",
                "{\"imei\":\"86\",\"n\":12,\"f\":1.5,\"on\":true,\"none\":null,\"list\":[1,\"a\"],\"sub\":{\"k\":\"v\"}}");
            Answer("queryDevicePrivacyInfo", "onFail", 1, "denied");
            deviceInfo.CloseDeviceInfo();
            Answer("closeDeviceInfo", "onSuccess", "ok");
            // A close with a null success callback still forwards the failure to the handler given
            // here, adding "close 2 fail".
            LGSDKDevKit.DeviceInfoService.CloseDeviceInfo(null, (i, s) => events.Add($"close {i} {s}"));
            Answer("closeDeviceInfo", "onFail", 2, "fail");

            Assert.Equal("86", info["imei"]);
            Assert.Equal(12L, info["n"]);
            Assert.Equal(1.5, info["f"]);
            Assert.Equal(true, info["on"]);
            Assert.Null(info["none"]);
            Assert.Equal(new List<object> { 1L, "a" }, info["list"]);
            Assert.Equal("v", ((Dictionary<string, object>) info["sub"])["k"]);
            Assert.Equal(new[] { "query 1 denied", "closed ok", "close 2 fail" }, events);
        }

        [Fact]
        public void RealNameFetchAndGlobalCallbacks()
        {
            var realName = Add<LightGameRealName>();
            var events = new List<string>();
            LGRealNameRewardInfo reward = null;
            realName.onCheckDeviceRealNameSuccess.AddListener((a, b) => events.Add($"check {a} {b}"));
            realName.onCheckDeviceRealNameFail.AddListener((i, s) => events.Add($"check fail {i}"));
            realName.onRealNameSuccess.AddListener((adult, info) =>
            {
                events.Add("success " + adult);
                reward = info;
            });
            realName.onRealNameFail.AddListener((i, s) => events.Add($"fail {i} {s}"));
            realName.onAntiAddictionCallback.AddListener(() => events.Add("anti-addiction"));

            realName.FetchDeviceRealName();
            // Answering true, false reaches the listener as (False, True), so the two Java values
            // arrive swapped, giving "check False True".
            Answer("fetchDeviceRealName", "onSuccess", true, false, null);
            Answer("fetchDeviceRealName", "onFail", 3, "x");
            // Init registers the global real-name and anti-addiction callbacks. The answers below
            // target those proxies and still reach the listeners on the realName component.
            LGRealNameService.Instance.Init();
            // Each award field on the Java object maps to the LGRealNameRewardInfo property of the
            // same name, checked in order below.
            Answer("setGlobalRealNameAuthCallback", "onSuccess", true, true, JavaObject(("awardEnable", true),
                ("awardName", "gold"), ("awardIcon", "i.png"), ("awardCustomInfo", "c"), ("awardBanner", "b.png"),
                ("awardNameForBanner", "gold x1")));
            Answer("setGlobalRealNameAuthCallback", "onFail", 5, "id invalid");
            Answer("setAntiAddictionGlobalCallback", "onTriggerAntiAddiction");

            Assert.Equal(new[] { "check False True", "check fail 3", "success True", "fail 5 id invalid", "anti-addiction" },
                events);
            Assert.True(reward.AwardEnable);
            Assert.Equal(new[] { "gold", "i.png", "c", "b.png", "gold x1" },
                new[] { reward.AwardName, reward.AwardIcon, reward.AwardCustomInfo, reward.AwardBanner, reward.AwardNameForBanner });
        }

        [Fact]
        public void DeviceAntiAddictionStatesAndVerified()
        {
            var antiAddiction = Add<LightGameDeviceAntiAddiction>();
            var results = new List<LGAntiAddictionStateResult>();
            antiAddiction.onAntiAddictionStatusCallback.AddListener(results.Add);

            // No method is called before answering, so adding the component already registered
            // setLGAntiAddictionResultCallback. Codes 0, 1 and 2 map to NotInit, CanPlay and
            // CannotPlay. Code 7 adds no result and logs the exception checked below.
            foreach (var code in new[] { 0, 1, 2, 7 })
            {
                Answer("setLGAntiAddictionResultCallback", "onTriggerAntiAddictionResult", code);
            }

            antiAddiction.DealDeviceRealNameVerified();

            Assert.Equal(new[]
            {
                LGAntiAddictionStateResult.LGAntiAddictionResultNotInit, LGAntiAddictionStateResult.LGAntiAddictionResultCanPlay,
                LGAntiAddictionStateResult.LGAntiAddictionResultCannotPlay
            }, results);
            Assert.Contains("Exception: 主动触发实名防沉迷逻辑异常", Exceptions);
            // The verified call goes to a Java target whose class name is the DevKit class itself.
            Assert.Equal("com.ss.union.game.sdk.core.LGSDKDevKit", Call("dealDeviceRealNameVerified").Target.ClassName);
        }

        [Fact]
        public void ApmReportsCrashesTagsAndFrameExceptions()
        {
            // With a null fourth argument, the report sends the type "unityCrashType" and the name
            // joined to the stack by a newline: "OutOfMemory\nat Game.Update()".
            LGApmService.Instance.ReportException("OutOfMemory", "reason", "at Game.Update()", null);
            LGSDKDevKit.TriggerCrash();
            LGSDKDevKit.AddApmTags("level", "3");
            // After Init, an exception thrown by a task posted to UnityDispatcher during RunFrame
            // becomes a second reportException. Its text starts with the exception type and
            // message.
            LGSDKDevKit.Init();
            UnityDispatcher.PostTask(() => throw new InvalidOperationException("boom"), UnityDispatcher.TaskTag.Other);
            UnityStandIn.RunFrame();

            var reports = UnityStandIn.JavaCalls.FindAll(c => c.Method == "reportException");
            Assert.Equal(new object[] { "unityCrashType", "OutOfMemory\nat Game.Update()" }, reports[0].Args);
            Assert.StartsWith("InvalidOperationException: boom\n", (string) reports[1].Args[1]);
            // Only two reports exist, so TriggerCrash and AddApmTags go through their own Java
            // methods, not reportException.
            Assert.Equal(2, reports.Count);
            Assert.Empty(Call("triggerCrash").Args);
            Assert.Equal(new object[] { "level", "3" }, Call("addApmTags").Args);
        }

        [Fact]
        public async Task ToolsEventTrackerPostsToItsHostThroughTheProxy()
        {
            // Port 0 picks a free port. With the default proxy pointed there, the tracker's HTTPS
            // request arrives as a CONNECT line naming its host and port 443.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint) listener.LocalEndpoint).Port);
            // The task is held, not awaited, so the listener can accept the proxied connection
            // first.
            var tracking = LGToolsEventTracker.LGEventTracker("open", "1", "tool", "1.0", null);

            using (var client = await listener.AcceptTcpClientAsync())
            {
                var buffer = new byte[1024];
                var read = await client.GetStream().ReadAsync(buffer, 0, buffer.Length);
                Assert.StartsWith("CONNECT api.tools-tracker.example:443 ",
                    System.Text.Encoding.ASCII.GetString(buffer, 0, read));
            }

            // Stopping the listener without replying ends the request with an error.
            // ThrowsAnyAsync accepts any exception type.
            listener.Stop();
            await Assert.ThrowsAnyAsync<Exception>(() => tracking);
        }
    }
}
