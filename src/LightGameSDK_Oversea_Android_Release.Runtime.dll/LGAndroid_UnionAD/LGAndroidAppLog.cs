/*
 * Forwards analytics calls from C# to static Java methods through JNI. Flush, listener
 * registration, the user ID setter and the header-info setter are queued onto the Android UI
 * thread through RunOnAndroidUIThread and return before the Java call runs; the getters, OnEventV3
 * and the common-header setters call Java directly on the calling thread. Listener registration
 * wraps each C# delegate in an AndroidJavaProxy, and when Java calls that proxy, it posts the
 * delegate call to UnityDispatcher instead of running it on the Java thread. The two Java class
 * handles are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using FenvaDex.Union;
using UnityEngine;
namespace FenvaDex.Union
{
    public class LGAndroidAppLog : LGAbsApplog
    {
        /// <summary>
        /// Static initializers run once for the type, so these class handles are created on first
        /// use of this class and reused by every call below.
        /// </summary>
        private static AndroidJavaClass ApplogClass = new AndroidJavaClass("com.fenvadex.applog.AppLog");
        private static AndroidJavaClass ApplogManagerClass = new AndroidJavaClass("com.ss.union.game.sdk.core.applog.AppLogManager");
        
        /// <summary>
        /// Only the flush request is queued here; by the time this method returns, the Java flush
        /// may not have started yet.
        /// </summary>
        public override void Android_Flush()
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                ApplogClass.CallStatic("flush");
            });
        }

        /// <summary>
        /// The proxy is created inside the UI-thread lambda, so a null callBack is still
        /// registered; the proxy's null-conditional invoke turns it into a no-op.
        /// </summary>
        public override void Android_registerAbConfigGetListener(Action<bool, string> callBack)
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                var abTestConfigCallBack = new AbTestConfigCallBack(callBack);
                LGAndroidCoreObjectFactory.LGSDKCore.CallStatic("registerAbConfigGetListener", abTestConfigCallBack);
            });
        }

        public override void Android_RegisterOaIdListener(Action<string> oaIdCallback)
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                var callBack = new OaIdCallBack(oaIdCallback);
                LGAndroidCoreObjectFactory.LGSDKCore.CallStatic("registerOaIdListener", callBack);
            });
        }

        /// <summary>
        /// Java matches callbacks to this proxy by method name and parameter types, so
        /// onRemoteAbConfigGet must keep the exact name and signature of the Java listener
        /// interface.
        /// </summary>
        private sealed class AbTestConfigCallBack : AndroidJavaProxy
        {
            private readonly Action<bool, string> _abTestConfigCallBack;

            public AbTestConfigCallBack(Action<bool, string> abTestConfigCallBack) : base(
                "com.ss.union.game.sdk.core.applog.AppLogAbConfigGetListener")
            {
                _abTestConfigCallBack = abTestConfigCallBack;
            }

            public void onRemoteAbConfigGet(bool changed, string abConfig)
            {
                // Java invokes this on its own thread; posting with TaskTag.Other hands the
                // delegate to UnityDispatcher's queue rather than running it on the Java thread.
                UnityDispatcher.PostTask(() => { _abTestConfigCallBack?.Invoke(changed, abConfig); },
                    UnityDispatcher.TaskTag.Other);
            }
        }

        private sealed class OaIdCallBack : AndroidJavaProxy
        {
            private readonly Action<string> _oaIdCallBack;

            public OaIdCallBack(Action<string> oaIdCallBack) : base(
                "com.ss.union.game.sdk.core.applog.AppLogOaidListener")
            {
                _oaIdCallBack = oaIdCallBack;
            }

            /// <summary>
            /// Same hand-off as the A/B listener: the received ID is captured and delivered later
            /// through UnityDispatcher.
            /// </summary>
            public void onOaidLoaded(string oaId)
            {
                UnityDispatcher.PostTask(() => { _oaIdCallBack?.Invoke(oaId); }, UnityDispatcher.TaskTag.Other);
            }
        }

        public override void SetUserUniqueID(string id)
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                ApplogClass.CallStatic("setUserUniqueID", id);
            });
        }

        /// <summary>
        /// The map is built on the calling thread, and only the Java setHeaderInfo call is queued
        /// to the UI thread; values are stringified, so {"level": 5} is sent as put("level", "5").
        /// </summary>
        public override void SetHeaderInfo(Dictionary<string, object> custom)
        {
            AndroidJavaObject map = new AndroidJavaObject("java.util.HashMap");
            foreach (var item in custom)
            {
                // HashMap.put returns the previous value for the key, which is read here as a
                // string and discarded.
                map.Call<string>("put", item.Key, item.Value.ToString());
            }
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                ApplogClass.CallStatic("setHeaderInfo",map);
            });
        }

        /// <summary>
        /// get abtest配置
        /// </summary>
        public override string GetAbConfig(string key, string defaultValue)
        {
            // The default value is applied on the Java side; if Java still returns null, the
            // result becomes an empty string, so this getter never returns null.
            return ApplogClass.CallStatic<string>("getAbConfig",key,defaultValue) ?? string.Empty;
        }
    
        public override void OnEventV3(string label, string paramJson)
        {
            // The singleton is fetched on every call and the event is sent synchronously on the
            // calling thread, not on the UI thread.
            ApplogManagerClass.CallStatic<AndroidJavaObject>("getInstance").Call("onEventV3", label, paramJson);
        }

        /// <summary>
        /// Unlike GetAbConfig, the ID getters pass through whatever Java returns, including null.
        /// </summary>
        public override string GetDid()
        {
            return ApplogClass.CallStatic<string>("getDid");
        }

        public override string GetUdid()
        {
            return ApplogClass.CallStatic<string>("getUdid");
        }
        public override string GetIid()
        {
            return ApplogClass.CallStatic<string>("getIid");
        }
        public override string GetSsid()
        {
            return ApplogClass.CallStatic<string>("getSsid");
        }
        public override string GetUserUniqueID()
        {
            return ApplogClass.CallStatic<string>("getUserUniqueID");
        }
        public override string GetClientUdid()
        {
            return ApplogClass.CallStatic<string>("getClientUdid");
        }
        public override string GetOpenUdid()
        {
            return ApplogClass.CallStatic<string>("getOpenUdid");
        }
        
        /// <summary>
        /// The common-header setters use a separate Java class held by LGAndroidCoreObjectFactory
        /// and call it synchronously on the caller's thread.
        /// </summary>
        public override void SetCommonHeader( string key, string value)
        {
            LGAndroidCoreObjectFactory.LGLogHeaderManager.CallStatic("setCommonHeader", key, value);
        } 

        public override void RemoveCommonHeader(string key)
        {
            LGAndroidCoreObjectFactory.LGLogHeaderManager.CallStatic("removeCommonHeader", key);
        }

        public override void SetChannel(string value)
        {
            LGAndroidCoreObjectFactory.LGLogHeaderManager.CallStatic("setChannel", value);
        }

        public override void SetZoneID( string value)
        {
            LGAndroidCoreObjectFactory.LGLogHeaderManager.CallStatic("setZoneID", value);
        }

        public override void SetServerID(string value)
        {
            LGAndroidCoreObjectFactory.LGLogHeaderManager.CallStatic("setServerID", value);
        }

        public override void SetSdkOpenId( string value)
        {
            LGAndroidCoreObjectFactory.LGLogHeaderManager.CallStatic("setSdkOpenId", value);
        }

        public override void SetUserType( string value)
        {
            LGAndroidCoreObjectFactory.LGLogHeaderManager.CallStatic("setUserType", value);
        }

        public override void SetRoleID( string value)
        {
            LGAndroidCoreObjectFactory.LGLogHeaderManager.CallStatic("setRoleID", value);
        }

        public override void SetUserLevel( string value)
        {
            LGAndroidCoreObjectFactory.LGLogHeaderManager.CallStatic("setUserLevel", value);
        }
        
        
    }
}
