/*
 * Handles cross-diversion DIY rewards on Android. One method registers a listener that receives
 * reward amounts; the other reports a callback name and receives a bool result. Both build their
 * AndroidJavaProxy inside LGAndroidCoreObjectFactory.RunOnAndroidUIThread and pass it to the
 * service from GetCrossDiversionService. Each proxy takes the action held in OnResultReward or
 * ResultReward when the queued work runs, so the property must be set before calling. Java replies
 * are posted through UnityDispatcher before the action runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FenvaDex.Union
{
    public class LGAndroidDiversion : IDiversion
    {
        /// <summary>
        /// Read once, when setCrossDiversionDIYRewardCallback's queued work builds its proxy; later
        /// changes do not reach a listener that is already registered.
        /// </summary>
        public Action<Dictionary<string, int>> OnResultReward { get; set; }
        /// <summary>
        /// Read by reportCrossDiversionDIYRewardCallback's queued work for each report, so each
        /// report carries the action set at that moment.
        /// </summary>
        public Action<bool> ResultReward { get; set; }

        //设置跨端引流DIY获奖金额回调
        public void setCrossDiversionDIYRewardCallback()
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                UnityEngine.Debug.Log("setCrossDiversionDIYRewardCallback 执行");
                SetCrossDiversionDIYRewardCallback setCrossDiversionDIYRewardCallback =
                    new SetCrossDiversionDIYRewardCallback(OnResultReward);
                LGAndroidDevKitObjectFactory.GetCrossDiversionService().Call("setCrossDiversionDIYRewardCallback",
                    setCrossDiversionDIYRewardCallback);
            });
        }

        //上报跨端引流DIY获奖结果
        public void reportCrossDiversionDIYRewardCallback(string callbackName)
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                UnityEngine.Debug.Log("reportCrossDiversionDIYRewardCallback 执行");
                ReportCrossDiversionDIYRewardCallback reportCrossDiversionDIYRewardCallback =
                    new ReportCrossDiversionDIYRewardCallback(ResultReward);
                LGAndroidDevKitObjectFactory.GetCrossDiversionService().Call(
                    "reportCrossDiversionDIYRewardCallback", callbackName, reportCrossDiversionDIYRewardCallback);
            });
        }

        private sealed class SetCrossDiversionDIYRewardCallback : AndroidJavaProxy
        {
            private readonly Action<Dictionary<string, int>> _OnResult;

            public SetCrossDiversionDIYRewardCallback(Action<Dictionary<string, int>> onResultReward) : base(
                "com.ss.union.game.sdk.core.diversion.callback.LGCrossDiversionDIYRewardCallback")
            {
                _OnResult = onResultReward;
            }

            /// <summary>
            /// Java passes a JSON object; its toString text is parsed inside the posted task.
            /// </summary>
            public void result(AndroidJavaObject jsonJavaObject)
            {
                UnityEngine.Debug.Log("setCrossDiversionDIYRewardCallback result");
                UnityDispatcher.PostTask(() =>
                {
                    // A null object and an empty "{}" both reach the action as null, never as an
                    // empty dictionary.
                    if (jsonJavaObject == null)
                    {
                        _OnResult?.Invoke(null);
                        return;
                    }

                    var jsonString = jsonJavaObject.Call<string>("toString");

                    if ("{}".Equals(jsonString))
                    {
                        _OnResult?.Invoke(null);
                        return;
                    }

                    // Each value goes through Convert.ToInt32, so {"gold": 100} becomes gold →
                    // 100; a value that cannot be converted throws inside the posted task and the
                    // action is not called.
                    Dictionary<string, object> objects =
                        Json.Deserialize(jsonString) as Dictionary<string, object>;
                    var dictionary = new Dictionary<string, int>();
                    foreach (var keyValuePair in objects)
                    {
                        dictionary.Add(keyValuePair.Key, Convert.ToInt32(keyValuePair.Value));
                    }

                    _OnResult?.Invoke(dictionary);
                }, UnityDispatcher.TaskTag.Other);
            }
        }

        private sealed class ReportCrossDiversionDIYRewardCallback : AndroidJavaProxy
        {
            private readonly Action<bool> _OnResult;

            public ReportCrossDiversionDIYRewardCallback(Action<bool> ResultReward) : base(
                "com.ss.union.game.sdk.core.diversion.callback.LGCrossDiversionRewardResultCallback")
            {
                _OnResult = ResultReward;
            }

            /// <summary>
            /// The bool from Java is passed on unchanged after the same dispatcher hop, and a null
            /// ResultReward drops it silently.
            /// </summary>
            public void result(bool obj)
            {
                UnityEngine.Debug.Log("reportCrossDiversionDIYRewardCallback result");
                UnityDispatcher.PostTask(() =>
                {
                    _OnResult?.Invoke(obj);
                }, UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
