/*
 * Shared entry point for device anti-addiction. The constructor builds the Android implementation,
 * and both methods forward to it unchanged. Per the method notes, DealDeviceRealNameVerified must
 * run once on entry for an already verified device, or otherwise once when verification succeeds.
 * SetAntiAddictionStateResultCallBack registers the handler that later receives the state.
 */
using System;

namespace FenvaDex.Union.AntiAddiction
{
    public class LGDeviceAntiAddictionService : Singeton<LGDeviceAntiAddictionService>, IDeviceAntiAddiction
    {
        private IDeviceAntiAddiction _deviceAntiAddiction;

        public LGDeviceAntiAddictionService()
        {
            _deviceAntiAddiction = new LGAndroidDeviceAntiAddiction();
        }

        /// <summary>
        /// 处理实名通过逻辑（必须实现).
        /// 该方法的调用时机依赖于该设备是否属于已实名设备.
        /// 游戏是否属于已实名设备的判断方式参考下方.已实名设备游戏进入游戏时必须调用一次该方法.
        /// 非已实名设备游戏在设备通过实名认证时（实名回调）必须调用一次该方法
        /// </summary>
        public void DealDeviceRealNameVerified()
        {
            _deviceAntiAddiction.DealDeviceRealNameVerified();
        }

        /// <summary>
        /// 主动触发实名防沉迷逻辑（可选实现）
        /// 调用此方法游戏会触发实名且开启防沉迷校验逻辑(实名校验触发后，通过SDK的公共实名成功回调将防沉迷状态返回)
        /// LGAntiAddictionStateResult包含以下三种结果
        /// 游戏时间受限(LGAntiAddictionResultCannotPlay)
        /// 游戏时间不受限(LGAntiAddictionResultCanPlay)
        /// 游戏非初始化状态 (LGAntiAddictionResultNotInit)
        /// 出现游戏时间受限情况下会以LGAntiAddictionResultCannotPlay返回。
        /// 当游戏非初始化状态（未调用LightGameSDK.init())下会以LGAntiAddictionResultNotInit返回。
        /// 当未出现游戏受限情况下，需要通过LGAntiAddictionResultCanPlay获取游戏可玩时长。游戏可玩时长将会作为参数传递给LGAntiAddictionResultCanPlay
        /// </summary>
        public void SetAntiAddictionStateResultCallBack(Action<LGAntiAddictionStateResult> callback)
        {
            // The Android implementation wraps the callback in a Java proxy. Passing null still
            // registers a proxy, whose results are then dropped.
            _deviceAntiAddiction.SetAntiAddictionStateResultCallBack(callback);
        }
    }
}
