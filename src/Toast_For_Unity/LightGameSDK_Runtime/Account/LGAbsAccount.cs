/*
 * Defines the logged-in user record and the abstract account operations. Login results from any
 * entry point are delivered through static callbacks shared by all account instances; the other
 * operations take per-call success and failure handlers.
 */
using System;
using System.Collections.Generic;

namespace FenvaDex.Union
{
    /// <summary>
    /// 登录用户
    /// </summary>
    public class LGUser
    {
        /// <summary>
        /// These fields are filled from the Java user object by the Android account.
        /// </summary>
        public string Token;
        public string OpenID;
        public LGLoginType LoginType;
        public string NickName;
        public string Avatar;
        public bool IsLogin;
        public string Mobile;
        public bool IsRealNameVerified;
        public bool IsAdult;
    }

    /// <summary>
    /// 账号
    /// </summary>
    public abstract class LGAbsAccount
    {
        /// <summary>
        /// Static, so the same handlers apply whichever account instance started the login; the
        /// invoke mode tells which entry point it was.
        /// </summary>
        public static Action<LGUser, LGLoginInvokeMode> GlobalLoginSuccessCallback;

        public static Action<int, string, LGLoginInvokeMode> GlobalLoginFailCallback;

        /// <summary>
        /// Raised when the login box pops up.
        /// </summary>
        public static Action GlobalLoginBoxPopCallback;

        public abstract void NormalLogin();

        public abstract void SwitchAccount();

        public abstract void VisitorBindAccount();

        public abstract bool IsVisitor();

        public abstract void QueryAccountInfo(Action<Dictionary<string, object>> onSuccess, Action<int, string> onFail);

        public abstract void UpdateNickname(Action<string> onSuccess, Action<int, string> onFail);

        public abstract void CloseAccount(Action<string> onSuccess, Action<int, string> onFail);

        public abstract void UnBindDouyinAccount(Action<LGUser> onSuccess, Action<int, string> onFail);
    }
}
