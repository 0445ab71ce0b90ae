/*
 * Base for real-name backends. The static delegates are shared by every instance and subclass, so
 * each assignment, such as the one in LightGameRealName.Awake, replaces the previous handler.
 * Members marked Obsolete with true fail compilation wherever they are referenced.
 */
using System;

namespace FenvaDex.Union
{
    public abstract class LGAbsRealName
    {
        [System.Obsolete("Use AntiAddictionCallback Replace", true)]
        public static Action<LGAntiAddictionResult> GlobalAntiAddictionCallback;

        public static Action AntiAddictionCallback;

        public static Action<bool, LGRealNameRewardInfo> GlobalRealNameSuccessCallback;
        public static Action<int, string> GlobalRealNameFailCallback;

        /// <summary>
        /// 查询设备是否已进行过实名诿证
        /// 可以在游戏开始/登录时调用此方法
        /// </summary>
        public abstract void FetchDeviceRealName(Action<bool, bool> onSuccess = null, Action<int, string> onFail = null);

        /// <summary>
        /// 当使用账号体系时,实名认证会在登录成功时自动调用,当不使用账号体系时,实名认证会在初始化完成时,自动调用.
        /// 故不再保留主动触发实名认证的接口
        /// </summary>
        [System.Obsolete("当使用账号体系时,实名认证会在登录成功时自动调用,当不使用账号体系时,实名认证会在初始化完成时,自动调用.故不再保留主动触发实名认证的接口",
            true)]
        public abstract void RealNameAuth();

        /// <summary>
        /// 初始化实名服务
        /// </summary>
        public abstract void Init();
    }
}
