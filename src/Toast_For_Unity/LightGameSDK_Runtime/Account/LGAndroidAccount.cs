/*
 * Implements the account API on top of the Java account service. The constructor registers a
 * global login listener; login, account switching and visitor binding start UI flows whose results
 * come back through LGAbsAccount's static callbacks rather than per call. Calls that open UI run
 * on the Android UI thread with the current Activity prepended to their arguments, while IsVisitor
 * and QueryAccountInfo call the service directly on the calling thread. Per-call results go
 * through small proxies: StringCallback for string results and UnbindCallback for a user. Each
 * proxy queues its result through UnityDispatcher.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Android 账号: 登录结果通过全局登录回调返回
    /// </summary>
    public class LGAndroidAccount : LGAbsAccount
    {
        public LGAndroidAccount()
        {
            // Each new instance calls setLoginListener again with a fresh listener.
            LGAndroidCoreObjectFactory.GetAccountService().Call("setLoginListener", new GlobalLoginListener());
        }

        public override void NormalLogin()
        {
            CallOnUIThread("login");
        }

        public override void SwitchAccount()
        {
            CallOnUIThread("switchAccount");
        }

        public override void VisitorBindAccount()
        {
            CallOnUIThread("visitorBindAccount");
        }

        public override bool IsVisitor()
        {
            // Synchronous Java call on the caller's thread.
            return LGAndroidCoreObjectFactory.GetAccountService().Call<bool>("isVisitor");
        }

        public override void QueryAccountInfo(Action<Dictionary<string, object>> onSuccess, Action<int, string> onFail)
        {
            // Called directly rather than through CallOnUIThread, so no Activity is passed. Any
            // top-level JSON that is not an object makes the as-cast give null to onSuccess.
            LGAndroidCoreObjectFactory.GetAccountService().Call("queryAccountInfo", new StringCallback(
                "com.ss.union.game.sdk.core.account.callback.LGQueryAccountInfoCallback",
                json => { onSuccess?.Invoke(Json.Deserialize(json) as Dictionary<string, object>); }, onFail));
        }

        public override void UpdateNickname(Action<string> onSuccess, Action<int, string> onFail)
        {
            // StringCallback serves several Java interfaces because they share the
            // onSuccess(String) and onFail(int, String) shape; only the interface name differs.
            CallOnUIThread("updateNickname", new StringCallback(
                "com.ss.union.game.sdk.core.account.callback.LGUpdateNicknameCallback", onSuccess, onFail));
        }

        public override void CloseAccount(Action<string> onSuccess, Action<int, string> onFail)
        {
            CallOnUIThread("closeAccount", new StringCallback(
                "com.ss.union.game.sdk.core.account.callback.LGCloseAccountCallback", onSuccess, onFail));
        }

        public override void UnBindDouyinAccount(Action<LGUser> onSuccess, Action<int, string> onFail)
        {
            // Unbinding returns a user object, so it needs its own proxy instead of
            // StringCallback.
            CallOnUIThread("unbindDouyinAccount", new UnbindCallback(onSuccess, onFail));
        }

        // 在 Android UI 线程调用账号服务, 第一个参数为当前 Activity
        private static void CallOnUIThread(string method, params object[] args)
        {
            // The Activity always comes first. For example, updateNickname is called as (activity,
            // callback), and login with no args as (activity).
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                var callArgs = new List<object> { LGAndroidCoreObjectFactory.GetActivity() };
                callArgs.AddRange(args);
                LGAndroidCoreObjectFactory.GetAccountService().Call(method, callArgs.ToArray());
            });
        }

        /// <summary>
        /// Reads Java fields by name; loginType arrives as an int and is cast to LGLoginType.
        /// </summary>
        private static LGUser ToUser(AndroidJavaObject user)
        {
            return new LGUser()
            {
                Token = user.Get<string>("token"),
                OpenID = user.Get<string>("openId"),
                LoginType = (LGLoginType) user.Get<int>("loginType"),
                NickName = user.Get<string>("nickName"),
                Avatar = user.Get<string>("avatar"),
                IsLogin = user.Get<bool>("isLogin"),
                Mobile = user.Get<string>("mobile"),
                IsRealNameVerified = user.Get<bool>("isRealNameVerified"),
                IsAdult = user.Get<bool>("isAdult")
            };
        }

        /// <summary>
        /// Registered once per account instance; it routes every login result to the static
        /// callbacks.
        /// </summary>
        private sealed class GlobalLoginListener : AndroidJavaProxy
        {
            public GlobalLoginListener() : base("com.ss.union.game.sdk.core.account.callback.LGGlobalLoginListener")
            {
            }

            public void onSuccess(AndroidJavaObject user, int invokeMode)
            {
                // Converted before queuing, so the Java object is read on the callback thread and
                // the closure captures only the C# copy.
                var lgUser = ToUser(user);
                UnityDispatcher.PostTask(() => { GlobalLoginSuccessCallback?.Invoke(lgUser, (LGLoginInvokeMode) invokeMode); },
                    UnityDispatcher.TaskTag.Other);
            }

            /// <summary>
            /// The invoke mode is cast back to LGLoginInvokeMode, as in onSuccess.
            /// </summary>
            public void onFail(int code, string message, int invokeMode)
            {
                UnityDispatcher.PostTask(() =>
                {
                    GlobalLoginFailCallback?.Invoke(code, message, (LGLoginInvokeMode) invokeMode);
                }, UnityDispatcher.TaskTag.Other);
            }

            public void onLoginBoxPop()
            {
                UnityDispatcher.PostTask(() => { GlobalLoginBoxPopCallback?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }
        }

        /// <summary>
        /// Holds the caller's handlers for one call; the Java interface name is supplied per use.
        /// </summary>
        private sealed class StringCallback : AndroidJavaProxy
        {
            private readonly Action<string> _onSuccess;

            private readonly Action<int, string> _onFail;

            public StringCallback(string javaInterface, Action<string> onSuccess, Action<int, string> onFail) : base(
                javaInterface)
            {
                _onSuccess = onSuccess;
                _onFail = onFail;
            }

            public void onSuccess(string result)
            {
                UnityDispatcher.PostTask(() => { _onSuccess?.Invoke(result); }, UnityDispatcher.TaskTag.Other);
            }

            public void onFail(int code, string message)
            {
                UnityDispatcher.PostTask(() => { _onFail?.Invoke(code, message); }, UnityDispatcher.TaskTag.Other);
            }
        }

        private sealed class UnbindCallback : AndroidJavaProxy
        {
            private readonly Action<LGUser> _onSuccess;

            private readonly Action<int, string> _onFail;

            public UnbindCallback(Action<LGUser> onSuccess, Action<int, string> onFail) : base(
                "com.ss.union.game.sdk.core.account.callback.LGUnbindDouyinCallback")
            {
                _onSuccess = onSuccess;
                _onFail = onFail;
            }

            public void onSuccess(AndroidJavaObject user)
            {
                // Converted before queuing, as in the global listener.
                var lgUser = ToUser(user);
                UnityDispatcher.PostTask(() => { _onSuccess?.Invoke(lgUser); }, UnityDispatcher.TaskTag.Other);
            }

            public void onFail(int code, string message)
            {
                UnityDispatcher.PostTask(() => { _onFail?.Invoke(code, message); }, UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
