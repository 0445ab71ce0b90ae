/*
 * A Unity component that exposes the platform account service as Inspector-wired UnityEvents.
 * Awake creates an LGAndroidAccount and sets three static callbacks on LGAbsAccount. The login
 * success and failure callbacks pick the event to raise from LGLoginInvokeMode, so one callback
 * pair serves normal login, visitor binding and account switching. Query, nickname, close and
 * unbind calls instead pass their own lambdas on each call. Awake must run before any public
 * method is called.
 */
using System;
using System.Collections.Generic;
using FenvaDex.Union;
using UnityEngine;
using UnityEngine.Serialization;

namespace LightGameSDK.Account
{

    /// <summary>
    /// This attribute only blocks a second copy on the same GameObject. The callbacks set in Awake
    /// are static, so the Awake of a LightGameAccount on another object replaces this one's
    /// routing.
    /// </summary>
    [DisallowMultipleComponent]
    public class LightGameAccount : MonoBehaviour
    {
        /// <summary>
        /// This field is assigned only in Awake. Any public method called before Awake throws a
        /// NullReferenceException.
        /// </summary>
        private LGAbsAccount _account;

        /// <summary>
        /// Each generic UnityEvent gets a concrete [Serializable] subclass so that the Inspector
        /// can show the field and wire listeners to it.
        /// </summary>
        [Serializable]
        public class IntStringUnityEvent : UnityEngine.Events.UnityEvent<int, string> { }
        [Serializable]
        public class StringStringUnityEvent : UnityEngine.Events.UnityEvent<string, string> { }
        [Serializable]
        public class StringUnityEvent : UnityEngine.Events.UnityEvent<string> { }
        [Serializable]
        public class DictionaryUnityEvent : UnityEngine.Events.UnityEvent<Dictionary<string, object>> { }
        [Serializable]
        public class UserErgsUnityEvent : UnityEngine.Events.UnityEvent<LoginUserArgs> { }

        [Space] 
        public UserErgsUnityEvent onLoginSuccess = new UserErgsUnityEvent();
        public IntStringUnityEvent onLoginFail = new IntStringUnityEvent();

        public UserErgsUnityEvent onVisitorBindSuccess = new UserErgsUnityEvent();
        public IntStringUnityEvent onVisitorBindFail = new IntStringUnityEvent();

        public UserErgsUnityEvent onSwitchAccountSuccess = new UserErgsUnityEvent();
        public IntStringUnityEvent onSwitchAccountFail = new IntStringUnityEvent();

        /// <summary>
        /// Raised by the static login-box-pop callback. It takes no arguments.
        /// </summary>
        public UnityEngine.Events.UnityEvent onLoginBoxPop = new UnityEngine.Events.UnityEvent();

        public DictionaryUnityEvent onQueryAccountInfoSuccess = new DictionaryUnityEvent();

        public IntStringUnityEvent onQueryAccountInfoFail = new IntStringUnityEvent();

        public StringUnityEvent onUpdateNicknameSuccess = new StringUnityEvent();

        public IntStringUnityEvent onUpdateNicknameFail = new IntStringUnityEvent();

        public StringUnityEvent onCloseAccountSuccess = new StringUnityEvent();

        public IntStringUnityEvent onCloseAccountFail = new IntStringUnityEvent();

        public UserErgsUnityEvent onUnbindSuccess = new UserErgsUnityEvent();
        public IntStringUnityEvent onUnbindFail = new IntStringUnityEvent();

        private void Awake()
        {
            _account = new LGAndroidAccount();
            // These assignments are static, so they apply to every LGAbsAccount login path, not
            // only to calls made through _account.
            LGAbsAccount.GlobalLoginSuccessCallback =
                ((user, mode) =>
                {
                    var args = new LoginUserArgs(user);
                    // The switch has no default, so a mode outside the three enum values raises no
                    // event.
                    switch (mode)
                    {
                        case LGLoginInvokeMode.NormalLogin:
                            onLoginSuccess?.Invoke(args);
                            break;
                        case LGLoginInvokeMode.AccountBind:
                            onVisitorBindSuccess?.Invoke(args);
                            break;
                        case LGLoginInvokeMode.SwitchAccount:
                            onSwitchAccountSuccess?.Invoke(args);
                            break;
                    }
                });

            // Failures are routed the same way as successes, and the int code and message are
            // passed on unchanged.
            LGAbsAccount.GlobalLoginFailCallback = ((i, s, mode) =>
            {
                switch (mode)
                {
                    case LGLoginInvokeMode.NormalLogin:
                        onLoginFail?.Invoke(i, s);
                        break;
                    case LGLoginInvokeMode.AccountBind:
                        onVisitorBindFail?.Invoke(i, s);
                        break;
                    case LGLoginInvokeMode.SwitchAccount:
                        onSwitchAccountFail?.Invoke(i, s);
                        break;
                }
            });

            LGAbsAccount.GlobalLoginBoxPopCallback = (() =>
                {
                    onLoginBoxPop?.Invoke();
                }
            );
        }

        public void NormalLogin()
        {
            _account.NormalLogin();
        }

        public void SwitchAccount()
        {
            _account.SwitchAccount();
        }

        public void VisitorBindAccount()
        {
            _account.VisitorBindAccount();
        }

        /// <summary>
        /// This call is synchronous and returns the answer directly, unlike the other methods,
        /// which report through events.
        /// </summary>
        public bool IsVisitor()
        {
            return _account.IsVisitor();
        }

        public void QueryAccountInfo()
        {
            // The success and failure lambdas are passed with each call. Results for this request
            // therefore reach the query events without touching the global callbacks.
            _account.QueryAccountInfo(info => { onQueryAccountInfoSuccess?.Invoke(info); },
                (i, s) =>
                {
                    onQueryAccountInfoFail?.Invoke(i, s);
                });
        }

        public void UpdateNickname()
        {
            _account.UpdateNickname(s => { onUpdateNicknameSuccess?.Invoke(s); },
            (i, s) => { onUpdateNicknameFail?.Invoke(i,s); });
        }

        public void CloseAccount()
        {
            _account.CloseAccount((s) => { onCloseAccountSuccess?.Invoke(s); },
                (i, s) => { onCloseAccountFail?.Invoke(i, s); });
        }

        public void Unbind()
        {
            // The returned user is wrapped in LoginUserArgs the same way as a login success, but
            // only onUnbindSuccess is raised.
            _account.UnBindDouyinAccount(user =>
                {
                    var args = new LoginUserArgs(user);
                    onUnbindSuccess?.Invoke(args);
                },
                (i, s) => { onUnbindFail?.Invoke(i, s); });
        }
    }

    /// <summary>
    /// A flat copy of the LGUser fields, passed to the listeners of the login, bind, switch and
    /// unbind events.
    /// </summary>
    public class LoginUserArgs : EventArgs
    {
        public string Token;
        public string OpenID;
        public LGLoginType LoginType;
        public string NickName;
        public string Avatar;
        public bool IsLogin;
        public string Mobile;
        public bool IsRealNameVerified;
        public bool IsAdult;

        /// <summary>
        /// Each property is read once, at construction. A null user throws on the first access.
        /// </summary>
        public LoginUserArgs(LGUser user)
        {
            Token = user.Token;
            OpenID = user.OpenID;
            LoginType = user.LoginType;
            NickName = user.NickName;
            Avatar = user.Avatar;
            IsLogin = user.IsLogin;
            Mobile = user.Mobile;
            IsRealNameVerified = user.IsRealNameVerified;
            IsAdult = user.IsAdult;
        }
        
        public override string ToString()
        {
            return $"Token = {Token}, OpenID = {OpenID}," +
                   $" LoginType = {LoginType}," +
                   $" NickName = {NickName}, Avatar = {Avatar}," +
                   $"IsLogin = {IsLogin}, " +
                   $"Mobile = {Mobile}, " +
                   $"IsRealNameVerified = {IsRealNameVerified}, " +
                   $"IsAdult = {IsAdult}";
        }
    }
}
