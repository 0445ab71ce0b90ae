/*
 * Unity component that starts the SDK core and exposes its results as UnityEvents. In Awake it
 * first registers the Android A/B config and OAID listeners on the shared app-log service
 * singleton. It then calls the core Init, which reports either success wrapped in InitSuccessArgs
 * or failure as a code and message. All of this happens in Awake, so initialization starts when
 * the component's GameObject first becomes active.
 */
using System;
using System.Collections.Generic;
using FenvaDex.Union;
using UnityEngine;

namespace LightGameSDK.Core
{
    public class LightGameCore : MonoBehaviour
    {

        [Serializable]
        public class InitSuccessUnityEvent : UnityEngine.Events.UnityEvent <InitSuccessArgs>{ }

        [Serializable]
        public class IntStringUnityEvent : UnityEngine.Events.UnityEvent <int, string>{ }

        [Serializable]
        public class BoolDictionaryUnityEvent : UnityEngine.Events.UnityEvent <bool, Dictionary<string, object>>{ }

        [Serializable]
        public class BoolStringUnityEvent : UnityEngine.Events.UnityEvent <bool, string>{ }

        [Serializable]
        public class StringUnityEvent : UnityEngine.Events.UnityEvent <string>{ }

        public InitSuccessUnityEvent onInitSuccess = new InitSuccessUnityEvent();
        public IntStringUnityEvent onInitFail = new IntStringUnityEvent();

        [Header("--------------------Invoke Only On Android ---------------------")]
        public BoolStringUnityEvent onAbConfigValueChanged = new BoolStringUnityEvent();
        public StringUnityEvent onOaIdChanged = new StringUnityEvent();

        [Header("--------------------  Invoke Only On iOS  ---------------------")]
        public BoolDictionaryUnityEvent onAbTestFinish = new BoolDictionaryUnityEvent();

        private void Awake()
        {
            // The callback passes the changed flag and the config string straight to
            // onAbConfigValueChanged; ?. skips a null event field.
            Singeton<LGAppLogService>.Instance.Android_registerAbConfigGetListener(
                (changed, abConfig) => { onAbConfigValueChanged?.Invoke(changed, abConfig); });
            Singeton<LGAppLogService>.Instance.Android_RegisterOaIdListener(oaId => { onOaIdChanged?.Invoke(oaId); });

            // Init reports through two callbacks. Success info is wrapped in a new
            // InitSuccessArgs, and failure forwards the code and message unchanged.
            LGSDKCore.Init(info => { onInitSuccess?.Invoke(new InitSuccessArgs(info)); }, (i, s) => { onInitFail?.Invoke(i, s); });
        }
    }
}
