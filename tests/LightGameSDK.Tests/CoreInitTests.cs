using System.Collections.Generic;
using System.Linq;
using FenvaDex.Union;
using FenvaDex.Union.Core.Scripts.Dummy.CoreInit;
using LightGameSDK.Core;
using UnityEngine;
using Xunit;

namespace LightGameSDK.Tests
{
    public class CoreInitTests : HostTest
    {
        /// <summary>
        /// True when the SDK made any Java call of this method during the test, whatever its target
        /// or arguments.
        /// </summary>
        private static bool Called(string method)
        {
            return UnityStandIn.JavaCalls.Any(c => c.Method == method);
        }

        [Fact]
        public void InitSuccessRaisesArgsAndStartsDevKitAndCompliance()
        {
            var core = Add<LightGameCore>();
            InitSuccessArgs args = null;
            core.onInitSuccess.AddListener(a => args = a);
            // The real-name and punishment callbacks must not be registered before init answers;
            // they are expected only after success.
            Assert.False(Called("setGlobalRealNameAuthCallback") || Called("setPunishmentCallback"));

            // Java answers through the proxy handed to the last init call; the four strings arrive
            // in device, install, ss, user-unique order.
            Answer("init", "onInitSuccess", "did", "iid", "ssid", "uuid");

            Assert.Equal(new[] { "did", "iid", "ssid", "uuid" }, new[] { args.DeviceID, args.InstallID, args.SsID, args.UserUniqueID });
            // The current activity is the first init argument.
            Assert.Equal("android.app.Activity", ((AndroidJavaObject) Call("init").Args[0]).ClassName);
            Assert.True(Called("setGlobalRealNameAuthCallback") && Called("setAntiAddictionGlobalCallback"));
            // The punishment callback goes on the object returned by getGPService.
            Assert.Equal("getGPService", Call("setPunishmentCallback").Target.ClassName);
        }

        [Fact]
        public void InitFailRaisesCodeAndMessageOnly()
        {
            var core = Add<LightGameCore>();
            var events = new List<string>();
            core.onInitSuccess.AddListener(a => events.Add("success"));
            core.onInitFail.AddListener((code, message) => events.Add($"{code} {message}"));

            // A failed init reports code and message only: success must not also fire, and
            // compliance stays unregistered.
            Answer("init", "onInitFailed", -2, "no network");

            Assert.Equal(new[] { "-2 no network" }, events);
            Assert.False(Called("setPunishmentCallback"));
        }

        [Fact]
        public void AbConfigAndOaIdListenersReachTheCore()
        {
            var core = Add<LightGameCore>();
            var events = new List<string>();
            core.onAbConfigValueChanged.AddListener((changed, config) => events.Add($"{changed} {config}"));
            core.onOaIdChanged.AddListener(events.Add);

            Answer("registerAbConfigGetListener", "onRemoteAbConfigGet", true, "{\"a\":1}");
            Answer("registerOaIdListener", "onOaidLoaded", "oaid-9");

            Assert.Equal(new[] { "True {\"a\":1}", "oaid-9" }, events);
        }

        [Fact]
        public void AppLogEventsHeadersAbConfigAndIds()
        {
            var appLog = new LGAndroidAppLog();
            // Every getter except getAbConfig and getInstance answers with its name minus "get",
            // so getDid gives "Did"; getAbConfig answers null, and GetAbConfig then gives ""
            // rather than the default.
            UnityStandIn.JavaAnswer = c => c.Method.StartsWith("get") && c.Method != "getAbConfig" && c.Method != "getInstance"
                ? c.Method.Substring(3) : null;

            appLog.OnEventV3("level_up", "{\"level\":3}");
            appLog.SetHeaderInfo(new Dictionary<string, object> { { "vip", 2 }, { "zone", "cn" } });
            appLog.SetUserUniqueID("u1");
            appLog.Android_Flush();

            Assert.Equal(new object[] { "level_up", "{\"level\":3}" }, Call("onEventV3").Args);
            Assert.Equal("getInstance", Call("onEventV3").Target.ClassName);
            // The header dictionary is copied into a Java map with one put per entry, in
            // dictionary order.
            var map = (AndroidJavaObject) Call("setHeaderInfo").Args[0];
            Assert.Equal(new[] { "vip=2", "zone=cn" },
                UnityStandIn.JavaCalls.Where(c => c.Method == "put" && c.Target == map).Select(c => $"{c.Args[0]}={c.Args[1]}"));
            Assert.Equal(new object[] { "u1" }, Call("setUserUniqueID").Args);
            Assert.Equal("com.fenvadex.applog.AppLog", Call("flush").Target.ClassName);
            Assert.Equal("", appLog.GetAbConfig("key", "default"));
            Assert.Equal(new object[] { "key", "default" }, Call("getAbConfig").Args);
            Assert.Equal(new[] { "Did", "Udid", "Iid", "Ssid", "UserUniqueID", "ClientUdid", "OpenUdid" }, new[]
            {
                appLog.GetDid(), appLog.GetUdid(), appLog.GetIid(), appLog.GetSsid(), appLog.GetUserUniqueID(),
                appLog.GetClientUdid(), appLog.GetOpenUdid()
            });
        }

        [Fact]
        public void AppLogCommonHeaderSetters()
        {
            var appLog = new LGAndroidAppLog();

            appLog.SetCommonHeader("k", "v");
            appLog.RemoveCommonHeader("k");
            appLog.SetChannel("c");
            appLog.SetZoneID("z");
            appLog.SetServerID("s");
            appLog.SetSdkOpenId("o");
            appLog.SetUserType("t");
            appLog.SetRoleID("r");
            appLog.SetUserLevel("l");

            // Every header setter goes through the one shared header-manager object.
            Assert.All(UnityStandIn.JavaCalls, c => Assert.Same(LGAndroidCoreObjectFactory.LGLogHeaderManager, c.Target));
            Assert.Equal(new[]
            {
                "setCommonHeader k v", "removeCommonHeader k", "setChannel c", "setZoneID z", "setServerID s",
                "setSdkOpenId o", "setUserType t", "setRoleID r", "setUserLevel l"
            }, UnityStandIn.JavaCalls.Select(c => string.Join(" ", new object[] { c.Method }.Concat(c.Args))));
        }

        [Fact]
        public void GameReportEventsReachTheJavaHelper()
        {
            var report = new LGAndroidGameReport();

            report.OnEventRegister("phone", true);
            report.OnEventLogin("douyin", false);
            report.OnEventPurchase("gift", "gold", "g1", 2, "wechat", "CNY", true, 600);
            report.OnEventAccessAccount("douyin", true);
            report.OnEventQuest("q1", "main", "first", 1, true, "done");
            report.OnEventUpdateLevel(7);
            report.OnEventCreateGameRole("role1");
            report.OnEventCheckOut("gift", "gold", "g1", 2, false, "coin", "CNY", true, 600);
            report.OnEventAddToFavorite("gift", "gold", "g1", 1, true);
            report.OnEventAccessPaymentChannel("alipay", false);
            report.OnEventAddCart("gift", "gold", "g1", 3, true);
            report.OnEventViewContent("gift", "gold", "g1");

            Assert.All(UnityStandIn.JavaCalls, c => Assert.Equal("com.fenvadex.applog.game.GameReportHelper", c.Target.ClassName));
            // Exactly twelve calls, so no report makes an extra Java call of its own.
            Assert.Equal(12, UnityStandIn.JavaCalls.Count);
            Assert.Equal(new object[] { "gift", "gold", "g1", 2, "wechat", "CNY", true, 600 }, Call("onEventPurchase").Args);
            Assert.Equal(new object[] { "q1", "main", "first", 1, true, "done" }, Call("onEventQuest").Args);
            Assert.Equal(new object[] { "gift", "gold", "g1", 2, false, "coin", "CNY", true, 600 }, Call("onEventCheckOut").Args);
            Assert.Equal(new object[] { 7 }, Call("onEventUpdateLevel").Args);
        }

        [Fact]
        public void CompliancePunishmentListAndReport()
        {
            var compliance = new LGAndroidCompliance();
            var events = new List<string>();
            LGGPPunishmentList punishments = null;
            // These callbacks are static, so a test that leaves one unset sees whatever an earlier
            // test assigned.
            LGAbsCompliance.GPPunishmentRequestCallBack = list => punishments = list;
            LGAbsCompliance.GPPunishmentRequestFailureCallBack = (code, message) => events.Add($"request {code} {message}");
            LGAbsCompliance.ReportGPPunishmentResultSuccessCallBack = () => events.Add("reported");
            LGAbsCompliance.ReportGPPunishmentResultFailureCallBack = (code, message) => events.Add($"report {code} {message}");
            var infoList = JavaObject();
            var infos = new[]
            {
                JavaObject(("punish_info_id", 11), ("punish_info_name", "mute"), ("punish_record_id", 101),
                    ("string_extra", "{}"), ("punish_reason", "spam"), ("started_at", 1000L), ("ended_at", 2000L),
                    ("dialog_tips", "muted")),
                JavaObject(("punish_info_id", 12), ("punish_record_id", 102))
            };
            // Only the info list answers: size gives the entry count, and any other call returns
            // the entry at its first argument.
            UnityStandIn.JavaAnswer = c => c.Target != infoList ? null : c.Method == "size" ? infos.Length : infos[(int) c.Args[0]];

            // Init must run first; it registers the punishment callback that the answers below go
            // through.
            LGAndroidCompliance.Init();
            compliance.RequestGPPunishmentWithRoleId("role-7");
            Answer("setPunishmentCallback", "onSuccess", JavaObject(("infoList", infoList)));
            // The failure comes after onSuccess, so punishments keeps the list while the failure
            // is still reported.
            Answer("setPunishmentCallback", "onFail", 500, "server");
            compliance.ReportGPPunishmentResult(101, LGGPPunishmentResultType.LGGPPunishmentResultTimeout);
            Answer("reportPunishmentEvent", "onSuccess");
            Answer("reportPunishmentEvent", "onFail", 404, "gone");

            Assert.Equal(new object[] { "role-7" }, Call("requestPunishmentInfoWithRoleId").Args);
            var first = punishments.punishmentList[0];
            Assert.Equal((11, "mute", 101, "{}", "spam", 1000L, 2000L, "muted"), (first.punishId, first.punishName,
                first.recordId, first.extraInfo, first.reason, first.startTimestamp, first.endTimestamp, first.tips));
            // The second entry sets only its ids; the read must not fail on the missing fields.
            Assert.Equal(102, punishments.punishmentList[1].recordId);
            // The timeout result reaches Java as 1002 through getEnum, and the returned object is
            // the second report argument.
            Assert.Equal(new object[] { 1002 }, Call("getEnum").Args);
            Assert.Equal(101, Call("reportPunishmentEvent").Args[0]);
            Assert.Equal("getEnum", ((AndroidJavaObject) Call("reportPunishmentEvent").Args[1]).ClassName);
            Assert.Equal(new[] { "request 500 server", "reported", "report 404 gone" }, events);
        }

        [Fact]
        public void EditorCoreInitHandsBackItsDeviceId()
        {
            LGInitSuccessInfo info = null;

            new LGEditorCoreInit().Init(i => info = i, null);

            // In the editor no Java runs; init succeeds at once with this fixed device ID.
            Assert.Equal("Editor 模拟测试,以真机为准", info.DeviceID);
        }
    }
}
