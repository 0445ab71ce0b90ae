/*
 * Shared floating-ball service that builds the Android backend in its constructor. It forwards
 * ball creation, the simulated-ad countdown and leaving that mode to the backend. Every method
 * throws NotImplementedException when the backend is null rather than failing silently.
 */
using System;

#pragma warning disable CS0067
namespace FenvaDex.Union
{
    public class LGFloatBallService : Singeton<LGFloatBallService>
    {
        /// <summary>
        /// Set only in the constructor; each public method branches on whether it is null.
        /// </summary>
        private LGAbsFloatBall _absFloatBall;

        public LGFloatBallService()
        {
            _absFloatBall = new LGAndroidFloatBall();
        }

        /// <summary>
        /// 触发小游戏支持激励视频观看时长形式，
        /// 接入引擎只需要在条件达成放摄像头成功授权后调用，并传入激励视频观看结束后需要做的事件回调即可
        /// </summary>
        /// <param name="onRewardCallback">激励视频观看结束后需要做的事件回调</param>
        public void TryShowAdVolumeInRewardVideoScene(Action onRewardCallback)
        {
            if (_absFloatBall != null)
            {
                // onRewardCallback goes to the backend unchanged, and the backend decides when it
                // runs.
                _absFloatBall.TryShowAdVolumeInRewardVideoScene(onRewardCallback);
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 退出模拟广告逻辑，注意！接入方需要有Acitvity的生命周期，否则后台保活下，无法主动离开模拟广告！
        /// </summary>
        public void ExitAdVolumeMode()
        {
            if (_absFloatBall != null)
            {
                // Per the note, the host must handle the Activity lifecycle; otherwise an app kept
                // alive in the background cannot leave the simulated-ad state.
                _absFloatBall.ExitAdVolumeMode();
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 创建悬浮球，自身的生命周期需要配合Activity的移除来确定，否则在进入后台保活后，无法主动离开模拟广告状态
        /// </summary>
        public void CreateBall()
        {
            if (_absFloatBall != null)
            {
                _absFloatBall.CreateBall();
            }
            else
            {
                throw new NotImplementedException();
            }
        }
        /// <summary>
        /// 创建指定坐标的悬浮球
        /// </summary>
        /// <param name="x">坐标x</param>
        /// <param name="y">坐标y</param>
        public void CreateBall(int x, int y)
        {
            if (_absFloatBall != null)
            {
                // Coordinates pass through unchanged, with no range check here.
                _absFloatBall.CreateBall(x,y);
            }
            else
            {
                throw new NotImplementedException();
            }
        }
    }
}
