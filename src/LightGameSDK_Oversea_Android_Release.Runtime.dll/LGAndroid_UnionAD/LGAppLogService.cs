/*
 * Singleton facade that forwards AB config and OAID listener registration to the single
 * LGAndroidAppLog instance it owns.
 */
using System;

namespace FenvaDex.Union
{
    public class LGAppLogService : Singeton<LGAppLogService>
    {
        /// <summary>
        /// Typed as the abstract base, although the Android implementation is the only one ever
        /// assigned.
        /// </summary>
        private readonly LGAbsApplog _appLog = new LGAndroidAppLog();

        /// <summary>
        /// 监听 AB 配置获取
        /// </summary>
        public void Android_registerAbConfigGetListener(Action<bool, string> callBack)
        {
            _appLog.Android_registerAbConfigGetListener(callBack);
        }

        /// <summary>
        /// 监听 OAID 获取
        /// </summary>
        public void Android_RegisterOaIdListener(Action<string> oaIdCallback)
        {
            _appLog.Android_RegisterOaIdListener(oaIdCallback);
        }
    }
}
