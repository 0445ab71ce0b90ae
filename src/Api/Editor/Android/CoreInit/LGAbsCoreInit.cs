/*
 * Defines the identifiers returned by a successful SDK start and the abstract start call, which
 * reports either that record or an error code and message.
 */
using System;

namespace FenvaDex.Union
{
    /// <summary>
    /// SDK 初始化成功返回的信息
    /// </summary>
    public class LGInitSuccessInfo
    {
        public string DeviceID;
        public string InstallID;
        public string SsID;
        public string UserUniqueID;
    }

    /// <summary>
    /// SDK 初始化
    /// </summary>
    public abstract class LGAbsCoreInit
    {
        public abstract void Init(Action<LGInitSuccessInfo> successCallBack, Action<int, string> failCallBack);
    }
}
