/*
 * Scene component exposing the device-kit base features. Awake creates an Android backend.
 * VerifySensitiveWords forwards the text and raises onVerify with the backend's verdict, and the
 * three protocol methods open their pages directly.
 */
using System;
using UnityEngine;

namespace LightGameSDK.Service
{
    public class LightGameServiceBase : MonoBehaviour
    {
        /// <summary>
        /// Concrete serializable subclasses let Unity show these generic UnityEvents in the
        /// Inspector.
        /// </summary>
        [Serializable]
        public class BoolUnityEvent : UnityEngine.Events.UnityEvent<bool>
        {
        }

        [Serializable]
        public class LGPermissionsCheckTypeBoolUnityEvent :
            UnityEngine.Events.UnityEvent<FenvaDex.Union.LGPermissionsCheckType, bool>
        {
        }

        [Serializable]
        public class SensitiveWordsEnumUnityEvent :
            UnityEngine.Events.UnityEvent<FenvaDex.Union.SensitiveWordsEnum>
        {
        }

        [Serializable]
        public class StringUnityEvent : UnityEngine.Events.UnityEvent<string>
        {
        }

        public SensitiveWordsEnumUnityEvent onVerify =
            new SensitiveWordsEnumUnityEvent();

        /// <summary>
        /// Header only draws a labelled separator in the Inspector; it does not limit which
        /// platform invokes the event.
        /// </summary>
        [Header("--------------------Invoke Only On iOS ---------------------")]
        public BoolUnityEvent onPermissionAskCancel =
            new BoolUnityEvent();

        public LGPermissionsCheckTypeBoolUnityEvent onPermissionCallback =
            new LGPermissionsCheckTypeBoolUnityEvent();


        [Header("--------------------Invoke Only On Android ---------------------")]
        public StringUnityEvent onDeeplinkInnerCallback =
            new StringUnityEvent();

        /// <summary>
        /// Null until Awake runs, so any public method called earlier throws
        /// NullReferenceException.
        /// </summary>
        private FenvaDex.Union.LGAbsDevKitBase _devkitBase;

        private void Awake()
        {
            _devkitBase = new FenvaDex.Union.LGAndroidDevKitBase();
        }

        public void VerifySensitiveWords(string sensitiveWords)
        {
            // The anonymous delegate reads onVerify when the verdict arrives, so listeners rewired
            // after the call still receive it.
            _devkitBase.VerifySensitiveWords(sensitiveWords, delegate(
                FenvaDex.Union.SensitiveWordsEnum sensitiveWordsEnum)
            {
                onVerify?.Invoke(sensitiveWordsEnum);
            });
        }

        public void OpenUserProtocol()
        {
            _devkitBase.OpenUserProtocol();
        }

        public void OpenPrivacyProtocol()
        {
            _devkitBase.OpenPrivacyProtocol();
        }

        public void OpenIdentifyProtocol()
        {
            _devkitBase.OpenIdentifyProtocol();
        }
    }
}
