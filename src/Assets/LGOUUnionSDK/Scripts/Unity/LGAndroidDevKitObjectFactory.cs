/*
 * Holds the one AndroidJavaClass handle for the Java DevKit class and the fully qualified Java
 * interface names that AndroidJavaProxy listeners must implement. Each Get...Service method makes
 * a fresh static call on that handle and returns the Java service object. Callers then use Call on
 * that object and pass a proxy built for one of these interface names. The handle is created once
 * during type initialization, and every member here depends on it.
 */
namespace FenvaDex.Union
{
    /// <summary>
    /// 用于获取Android Class 对象以及存储常用枚举映射,字符值映射
    /// </summary>
    public static class LGAndroidDevKitObjectFactory
    {
        /// <summary>
        /// LGAndroidDevKitBase and every Get...Service method share this handle; it is readonly, so
        /// it is never replaced after type initialization.
        /// </summary>
        public static readonly UnityEngine.AndroidJavaClass LGSDKDevKit =
            new UnityEngine.AndroidJavaClass("com.ss.union.game.sdk.core.LGSDKDevKit");

        // 设备信息被查询的回调
        public const string Interface_Query_Device_Info_Callback =
            "com.ss.union.game.sdk.core.deviceInfo.callback.IQueryDevicePrivacyInfoCallback";

        // 设备防沉迷查询的回调
        public const string Interface_Device_Anti_Addiction_Callback =
            "com.ss.union.game.sdk.core.antiAddiction.callback.LGAntiAddictionResultCallback";

        // 关闭设备信息存储采集配置窗口
        public const string Interface_Close_Device_Info =
            "com.ss.union.game.sdk.core.deviceInfo.callback.ICloseDeviceInfoCallback";

        // 实名认证接口
        public const string Interface_RealName_Callback =
            "com.ss.union.game.sdk.core.realName.callback.LGRealNameCallback";

        // 触发防沉迷接口
        public const string Interface_AntiAddiction_Global_Callback =
            "com.ss.union.game.sdk.core.antiAddiction.callback.LGAntiAddictionGlobalCallback";

        // 看视频获得广告权益回调接口
        public const string Interface_Ad_Volume_Reward_Callback =
            "com.ss.union.game.sdk.core.vapp.callback.LGAdVolumeRewardCallBack";

        // 查询公告数量或者未读数量回调接口
        public const string Interface_Query_Announcement_Count_Callback =
            "com.ss.union.game.sdk.core.announcement.callback.LGQueryAnnouncementCountCallback";

        // 敏感词校验结果回调
        public const string Interface_Verify_Sensitive_Word_Callback =
            "com.ss.union.game.sdk.core.valueAdded.IOnVerifySensitiveWordsListener";

        // 弹窗公告接口
        public const string Interface_Open_Announcement_Window_Callback =
            "com.ss.union.game.sdk.core.announcement.callback.LGAnnouncementWindowCallback";

        // 个性化隐私设置窗口接口
        public const string Interface_Open_Personal_Privacy_Setting_Window_Callback =
            "com.ss.union.game.sdk.core.personalProtection.LGPersonalWindowCallback";

        // 年龄适当提示弹窗回调接口
        public const string Interface_Open_Age_Appropriate_Popup_Callback =
            "com.ss.union.game.sdk.core.age_tips.IAgeTipsCallBack";
        
        // 跨端引流diy活动奖励结果回调
        public const string Interface_Cross_Diversion_DIY_Reward_Callback = "com.ss.union.game.sdk.core.diversion.callback.LGCrossDiversionDIYRewardCallback";
        
        // 判断qq渠道码获取奖励回调
        public const string Interface_Cross_Diversion_Reward_Result_Callback =
            "com.ss.union.game.sdk.core.diversion.callback.LGCrossDiversionRewardResultCallback";
            
        // Android增值服务能力
        public static UnityEngine.AndroidJavaObject GetAddedService()
        {
            // Each call goes to Java again and returns a new AndroidJavaObject wrapper.
            // VerifySensitiveWords fetches it on every use and does not keep it.
            return LGSDKDevKit.CallStatic<UnityEngine.AndroidJavaObject>("getAddedService");
        }

        // Android 采集器服务能力
        public static UnityEngine.AndroidJavaObject GetDeviceInfoService()
        {
            // Returns whatever the Java static method returns, with no null check added here, so a
            // missing service reaches the caller unchanged.
            return LGSDKDevKit.CallStatic<UnityEngine.AndroidJavaObject>("getDeviceInfoService");
        }

        // Android 公告服务能力
        public static UnityEngine.AndroidJavaObject GetAnnouncementService()
        {
            return LGSDKDevKit.CallStatic<UnityEngine.AndroidJavaObject>("getAnnouncementService");
        }

        // Android 设置个性化隐私设置
        public static UnityEngine.AndroidJavaObject GetPersonalProtectionService()
        {
            return LGSDKDevKit.CallStatic<UnityEngine.AndroidJavaObject>("getPersonalProtectionService");
        }

        // Android 年龄适当服务能力
        public static UnityEngine.AndroidJavaObject GetAgeAppropriateTipsService()
        {
            // The Java method is named getAgeAppropriateTips, without the Service suffix the C#
            // name has, and the string must match the Java side exactly.
            return LGSDKDevKit.CallStatic<UnityEngine.AndroidJavaObject>("getAgeAppropriateTips");
        }
        
        // Android 跨端引流服务能力
        public static UnityEngine.AndroidJavaObject GetCrossDiversionService()
        {
            // LGAndroidDiversion uses this for both of its calls. Its proxies spell out the same
            // interface names as Interface_Cross_Diversion_DIY_Reward_Callback and
            // Interface_Cross_Diversion_Reward_Result_Callback as literals, so a rename must
            // change both places.
            return LGSDKDevKit.CallStatic<UnityEngine.AndroidJavaObject>("getCrossDiversionService");
        }
    }
}
