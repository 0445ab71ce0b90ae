/*
 * Drives the floating ball and ad-volume mode through static methods of a Java utility class. Each
 * public method runs its Java call on the Android UI thread and passes the current activity where
 * the Java method takes one. TryShowAdVolumeInRewardVideoScene supplies a proxy whose onReward
 * posts the caller's callback through UnityDispatcher.
 */
using System;
using UnityEngine;

namespace FenvaDex.Union
{
    public class LGAndroidFloatBall : LGAbsFloatBall
    {
        /// <summary>
        /// Created once, when the type is first initialized, and shared by all calls.
        /// </summary>
        public static readonly AndroidJavaClass LGFloatBallUtils =
            new AndroidJavaClass("com.ss.union.game.sdk.core.vapp.LGFloatBallUtils");

        public override void TryShowAdVolumeInRewardVideoScene(Action onRewardCallback)
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                LGFloatBallUtils.CallStatic("tryShowAdVolumeInRewardVideoScene",
                    LGAndroidCoreObjectFactory.GetActivity(),
                    new AndroidAdVolumeRewardCallback(onRewardCallback));
            });
        }

        public override void ExitAdVolumeMode()
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() => { LGFloatBallUtils.CallStatic("exitAdVolumeMode"); });
        }

        public override void CreateBall()
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                LGFloatBallUtils.CallStatic<AndroidJavaObject>("createBall", LGAndroidCoreObjectFactory.GetActivity());
            });
        }

        /// <summary>
        /// Works like the parameterless CreateBall but also passes x and y to the Java overload
        /// that takes a position.
        /// </summary>
        public override void CreateBall(int x, int y)
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                LGFloatBallUtils.CallStatic<AndroidJavaObject>("createBall", LGAndroidCoreObjectFactory.GetActivity(),
                    x, y);
            });
        }

        private sealed class AndroidAdVolumeRewardCallback : AndroidJavaProxy
        {
            private Action _OnRewardCallback;

            public AndroidAdVolumeRewardCallback(Action onRewardCallback) : base(
                "com.ss.union.game.sdk.core.vapp.callback.LGAdVolumeRewardCallBack")
            {
                _OnRewardCallback = onRewardCallback;
            }

            public void onReward()
            {
                // With no callback the reward is ignored and nothing is posted; the check runs
                // before posting, not inside the task.
                if (_OnRewardCallback != null)
                {
                    UnityDispatcher.PostTask(() => { _OnRewardCallback.Invoke(); }, UnityDispatcher.TaskTag.Other);
                }
            }
        }
    }
}
