/*
 * Static entry point of the device kit. Init, kept from code stripping by Preserve, starts
 * real-name before APM. The properties hand out shared services through Singeton, except
 * DeviceInfoService, which builds a new LGDeviceInfoService on every access. The two APM helpers
 * forward to the shared LGApmService.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace FenvaDex.Union
{
    public static class LGSDKDevKit
    {
        [Preserve]
        public static void Init()
        {
            // 初始化实名服务
            RealNameService.Init();
            // 初始化APM
            ApmAgent.Init();
        }

        public static LGRealNameService RealNameService => Singeton<LGRealNameService>.Instance;

        public static LGDevKitBaseService DevKitBaseService => Singeton<LGDevKitBaseService>.Instance;

        public static LGDeviceInfoService DeviceInfoService => new LGDeviceInfoService();
        
        public static LGFloatBallService FloatBallService => Singeton<LGFloatBallService>.Instance;

        /// <summary>
        /// 手动触发Java层的Crash
        /// </summary>
        public static void TriggerCrash()
        {
            // Throws NotImplementedException if the shared APM service has no backend.
            Singeton<LGApmService>.Instance.TriggerCrash();
        }

        /// <summary>
        /// 添加标签，添加后会在APM信息中带上标签信息
        /// </summary>
        /// <param name="key">标签key</param>
        /// <param name="value">标签value</param>
        public static void AddApmTags(string key, string value)
        {
            Singeton<LGApmService>.Instance.AddApmTags(key, value);
        }
    }
}
