/*
 * Declares the floating-ball backend: creating the ball at a default or given position, entering
 * the simulated-ad countdown that hides it and takes a reward callback, and leaving that mode.
 */
using System;
using UnityEngine;
using LightGameSDK;

namespace FenvaDex.Union
{
    public abstract class LGAbsFloatBall
    {
        //隐藏悬浮球并开始假装倒计时。这是悬浮球唯一隐藏的方式
        public abstract void TryShowAdVolumeInRewardVideoScene(Action onRewardCallback);

        //退出模拟广告逻辑，注意！接入方需要有Acitvity的生命周期，否则后台保活下，无法主动离开模拟广告！
        public abstract void ExitAdVolumeMode();

        /// <summary>
        /// 创建悬浮球，自身的生命周期需要配合Activity的移除来确定，否则在进入后台保活后，无法主动离开模拟广告状态
        /// </summary>
        public abstract void CreateBall();

        /// <summary>
        /// 创建指定坐标的悬浮球
        /// </summary>
        /// <param name="x">坐标x</param>
        /// <param name="y">坐标y</param>
        public abstract void CreateBall(int x, int y);
    }
}
