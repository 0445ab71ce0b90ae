/*
 * Device anti-addiction support. The caller reports a successful device real-name check and
 * registers one callback. That callback receives state 0 (not initialized), 1 (can play) or 2
 * (must leave).
 */
using System;
namespace FenvaDex.Union.AntiAddiction {
    /**
    * 防沉迷设备返回结果状态码.
    */
    public enum LGAntiAddictionStateResult{
        LGAntiAddictionResultNotInit = 0, // SDK 未初始化或者 RN 未初始化返回.
        LGAntiAddictionResultCanPlay = 1, // 可以继续游戏.
        LGAntiAddictionResultCannotPlay = 2 // 清退.
    }

    /**
    * 设备防沉迷管理.
    */
    public interface IDeviceAntiAddiction{
        /**
        * 设备实名成功时.
        */
        void DealDeviceRealNameVerified();

        /**
        * 设置防沉迷状态监听.
        */
        void SetAntiAddictionStateResultCallBack(Action<LGAntiAddictionStateResult> callback);
    }
}
