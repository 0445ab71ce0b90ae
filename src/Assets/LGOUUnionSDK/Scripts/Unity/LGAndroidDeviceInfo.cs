/*
 * Exposes device information queries backed by an Android device info service. Both public methods
 * move to the Android UI thread, fetch the service, and pass it a Java callback proxy that wraps
 * the caller's success and failure delegates. The proxies forward each Java result through
 * UnityDispatcher.PostTask. The query result arrives as a JSON string and is turned into a
 * dictionary inside the posted task.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Android 采集器能力
    /// </summary>
    public class LGAndroidDeviceInfo : LGAbsDeviceInfo
    {
        public override void QueryDevicePrivacyInfo(Action<Dictionary<string, object>> onSuccess,
            Action<int, string> onFail)
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                // The service is fetched inside the UI-thread action on every call; nothing is
                // cached here.
                var deviceJavaObject = LGAndroidDevKitObjectFactory.GetDeviceInfoService();
                deviceJavaObject.Call("queryDevicePrivacyInfo",
                    new QueryDevicePrivacyInfoCallBack(onSuccess, onFail));
            });
        }

        public override void CloseDeviceInfo(Action<string> onSuccess, Action<int, string> onFail)
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                AndroidJavaObject androidJavaObject = LGAndroidDevKitObjectFactory.GetDeviceInfoService();
                androidJavaObject.Call("closeDeviceInfo",
                    new CloseDeviceInfoCallback(onSuccess, onFail));
            });
        }


        /// <summary>
        /// Interop dispatches by name, so onQuerySuccess and onFail must match the Java query
        /// callback interface exactly.
        /// </summary>
        private sealed class QueryDevicePrivacyInfoCallBack : AndroidJavaProxy
        {
            private Action<Dictionary<string, object>> _onSuccess;

            private Action<int, string> _onFail;

            public QueryDevicePrivacyInfoCallBack(Action<Dictionary<string, object>> onSuccess, Action<int, string> onFail)
                : base("com.ss.union.game.sdk.core.deviceInfo.callback.IQueryDevicePrivacyInfoCallback")
            {
                _onSuccess = onSuccess;
                _onFail = onFail;
            }

            public void onQuerySuccess(string json)
            {
                UnityDispatcher.PostTask(() =>
                {
                    // If Deserialize returns anything other than a dictionary, the as-cast yields
                    // null rather than throwing, and that null goes to the success delegate.
                    var dictionary = Json.Deserialize(json) as Dictionary<string, object>;
                    _onSuccess?.Invoke(dictionary);
                }, UnityDispatcher.TaskTag.Other);
            }

            public void onFail(int code, string message)
            {
                // Code and message pass through unchanged; a null delegate makes the posted task
                // do nothing.
                UnityDispatcher.PostTask(() => { _onFail?.Invoke(code, message); }, UnityDispatcher.TaskTag.Other);
            }
        }


        /// <summary>
        /// Implements the Java close callback; the success message string is passed on unchanged.
        /// </summary>
        private sealed class CloseDeviceInfoCallback : AndroidJavaProxy
        {
            private Action<string> _onSuccess;

            private Action<int, string> _onFail;

            public CloseDeviceInfoCallback(Action<string> onSuccess, Action<int, string> onFail)
                : base("com.ss.union.game.sdk.core.deviceInfo.callback.ICloseDeviceInfoCallback")
            {
                _onSuccess = onSuccess;
                _onFail = onFail;
            }

            public void onSuccess(string message)
            {
                UnityDispatcher.PostTask(() => { _onSuccess?.Invoke(message); }, UnityDispatcher.TaskTag.Other);
            }

            public void onFail(int code, string message)
            {
                UnityDispatcher.PostTask(() => { _onFail?.Invoke(code, message); }, UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
