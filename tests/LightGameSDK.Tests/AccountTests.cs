using System.Collections.Generic;
using LightGameSDK.Account;
using UnityEngine;
using Xunit;

namespace LightGameSDK.Tests
{
    public class AccountTests : HostTest
    {
        private static AndroidJavaObject JavaUser(int loginType)
        {
            return JavaObject(("token", "t-1"), ("openId", "open-1"), ("loginType", loginType), ("nickName", "Nick"),
                ("avatar", "a.png"), ("isLogin", true), ("mobile", "138"), ("isRealNameVerified", true), ("isAdult", false));
        }

        private void OnUser(LightGameAccount.UserErgsUnityEvent unityEvent, string name)
        {
            unityEvent.AddListener(user => Events.Add($"{name} {user.OpenID} {user.LoginType}"));
        }

        [Fact]
        public void LoginBindAndSwitchReachTheirEventsByInvokeMode()
        {
            var account = Add<LightGameAccount>();
            LoginUserArgs user = null;
            account.onLoginSuccess.AddListener(u => user = u);
            OnUser(account.onLoginSuccess, "login");
            OnUser(account.onVisitorBindSuccess, "bind");
            OnUser(account.onSwitchAccountSuccess, "switch");
            On(account.onLoginFail, "loginFail");
            On(account.onVisitorBindFail, "bindFail");
            On(account.onSwitchAccountFail, "switchFail");
            On(account.onLoginBoxPop, "box");

            account.NormalLogin();
            account.VisitorBindAccount();
            account.SwitchAccount();
            Answer("setLoginListener", "onLoginBoxPop");
            for (var mode = 1; mode <= 3; mode++)
            {
                Answer("setLoginListener", "onSuccess", JavaUser(mode + 2), mode);
                Answer("setLoginListener", "onFail", mode, "e", mode);
            }

            Assert.Equal(new[] { "login", "visitorBindAccount", "switchAccount" },
                UnityStandIn.JavaCalls.FindAll(c => c.Target.ClassName == "getAccountService" && c.Args[0] is AndroidJavaObject)
                    .ConvertAll(c => c.Method));
            Assert.Equal(new[]
            {
                "box", "login open-1 LOGIN_TYPE_DY", "loginFail 1 e", "bind open-1 LOGIN_TYPE_PHONE", "bindFail 2 e",
                "switch open-1 LOGIN_TYPE_APPLE", "switchFail 3 e"
            }, Events);
            Assert.Equal(("t-1", "Nick", "a.png", true, "138", true, false),
                (user.Token, user.NickName, user.Avatar, user.IsLogin, user.Mobile, user.IsRealNameVerified, user.IsAdult));
        }

        [Fact]
        public void AccountCallsWithTheirFailPaths()
        {
            var account = Add<LightGameAccount>();
            Dictionary<string, object> info = null;
            account.onQueryAccountInfoSuccess.AddListener(d => info = d);
            On(account.onQueryAccountInfoFail, "queryFail");
            On(account.onUpdateNicknameSuccess, "nickname");
            On(account.onUpdateNicknameFail, "nicknameFail");
            On(account.onCloseAccountSuccess, "closed");
            On(account.onCloseAccountFail, "closeFail");
            OnUser(account.onUnbindSuccess, "unbound");
            On(account.onUnbindFail, "unbindFail");
            UnityStandIn.JavaAnswer = c => c.Method == "isVisitor" ? (object) true : null;

            Assert.True(account.IsVisitor());
            account.QueryAccountInfo();
            Answer("queryAccountInfo", "onSuccess", "{\"level\":12,\"name\":\"Nick\"}");
            Answer("queryAccountInfo", "onFail", 1, "a");
            account.UpdateNickname();
            Answer("updateNickname", "onSuccess", "NewNick");
            Answer("updateNickname", "onFail", 2, "b");
            account.CloseAccount();
            Answer("closeAccount", "onSuccess", "bye");
            Answer("closeAccount", "onFail", 3, "c");
            account.Unbind();
            Answer("unbindDouyinAccount", "onSuccess", JavaUser(1));
            Answer("unbindDouyinAccount", "onFail", 4, "d");

            Assert.Equal(new Dictionary<string, object> { { "level", 12L }, { "name", "Nick" } }, info);
            Assert.Equal(new[]
            {
                "queryFail 1 a", "nickname NewNick", "nicknameFail 2 b", "closed bye", "closeFail 3 c",
                "unbound open-1 LOGIN_TYPE_VISITOR", "unbindFail 4 d"
            }, Events);
        }
    }
}
