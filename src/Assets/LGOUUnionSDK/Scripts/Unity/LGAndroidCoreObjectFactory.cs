/*
 * Holds handles to the native SDK's Java classes, plus small helpers that the Android wrappers in
 * this program share. The service getters call a static method on LGSDKCore each time and do not
 * cache the returned objects. RunOnAndroidUIThread wraps a C# action in a Java runnable and hands
 * it to the current activity. Because those actions run on the Android UI thread, the wrappers
 * here post their results back through UnityDispatcher.
 */
using System;

namespace FenvaDex.Union
{
    /// <summary>
    /// 用于获取 Android Core 的 Class 对象以及在 Android UI 线程执行
    /// </summary>
    public static class LGAndroidCoreObjectFactory
    {
        /// <summary>
        /// Created once, when the class is first used; init and every service getter below go
        /// through it.
        /// </summary>
        public static readonly UnityEngine.AndroidJavaClass LGSDKCore =
            new UnityEngine.AndroidJavaClass("com.ss.union.game.sdk.core.LGSDKCore");

        // 日志公共头
        public static readonly UnityEngine.AndroidJavaClass LGLogHeaderManager =
            new UnityEngine.AndroidJavaClass("com.ss.union.game.sdk.core.applog.LGLogHeaderManager");

        // 处罚结果枚举
        public static readonly UnityEngine.AndroidJavaClass Object_PunishResultEnum =
            new UnityEngine.AndroidJavaClass("com.ss.union.game.sdk.core.base.punish.LGPunishResultEnum");

        // 当前 Activity
        public static UnityEngine.AndroidJavaObject GetActivity()
        {
            return new UnityEngine.AndroidJavaClass("com.unity3d.player.UnityPlayer")
                .GetStatic<UnityEngine.AndroidJavaObject>("currentActivity");
        }

        // 在 Android UI 线程执行
        public static void RunOnAndroidUIThread(Action action)
        {
            // Returns at once; the action runs later on Android's UI thread, so it must not touch
            // Unity objects directly.
            GetActivity().Call("runOnUiThread", new UnityEngine.AndroidJavaRunnable(action));
        }

        // Android 游戏处罚服务能力
        public static UnityEngine.AndroidJavaObject GetGPService()
        {
            return LGSDKCore.CallStatic<UnityEngine.AndroidJavaObject>("getGPService");
        }

        // Android 账号服务能力
        public static UnityEngine.AndroidJavaObject GetAccountService()
        {
            return LGSDKCore.CallStatic<UnityEngine.AndroidJavaObject>("getAccountService");
        }

        // Android 支付服务能力
        public static UnityEngine.AndroidJavaObject GetPayService()
        {
            return LGSDKCore.CallStatic<UnityEngine.AndroidJavaObject>("getPayService");
        }

        // Android 推送服务能力
        public static UnityEngine.AndroidJavaObject GetPushService()
        {
            return LGSDKCore.CallStatic<UnityEngine.AndroidJavaObject>("getPushService");
        }
    }
}
