/*
 * Unity component that relays push notification events from the SDK to UnityEvents. Awake creates
 * an Android push object and registers two callbacks: one for a clicked message and one for a
 * received message, each wrapping the SDK entity in AndroidPushMessageArgs. The public methods
 * forward badge, permission and launch-activity calls to that same object.
 */
using System;
using FenvaDex.Union;
using UnityEngine;

namespace LightGameSDK.Push
{
    [DisallowMultipleComponent]
    public class LightGamePush : MonoBehaviour
    {
        private LGAbsPush _push;

        [Serializable]
        public class IOSPushBodyUnityEvent : UnityEngine.Events.UnityEvent <IOSPushBodyArgs>{ }

        [Serializable]
        public class AndroidPushMessageArgsUnityEvent : UnityEngine.Events.UnityEvent <AndroidPushMessageArgs>{ }

        [Header("--------------------Invoke Only On iOS ---------------------")]
        public IOSPushBodyUnityEvent onPushNotificationClick = new IOSPushBodyUnityEvent();

        [Header("--------------------Invoke Only On Android ---------------------")]
        public AndroidPushMessageArgsUnityEvent onPushMessageClicked = new AndroidPushMessageArgsUnityEvent();
        public AndroidPushMessageArgsUnityEvent onPushMessageReceived = new AndroidPushMessageArgsUnityEvent();

        private void Awake()
        {
            // The object created here is the Android implementation; this method makes no platform
            // check.
            _push = new LGAndroidPush();
            _push.Android_InitPushCallback(
                entity => { onPushMessageClicked?.Invoke(new AndroidPushMessageArgs(entity)); },
                entity => { onPushMessageReceived?.Invoke(new AndroidPushMessageArgs(entity)); });
        }

        /// <summary>
        /// Forwards the count unchanged; no range check is applied here.
        /// </summary>
        public void SetRedBadgeNumber(int badgeNumber)
        {
            _push.SetRedBadgeNumber(badgeNumber);
        }

        /// <summary>
        /// Returns the SDK's permission answer directly, with no caching.
        /// </summary>
        public bool Android_NotificationPermissionEnable()
        {
            return _push.Android_NotificationPermissionEnable();
        }

        public void StartLaunchActivity()
        {
            _push.Android_StartLaunchActivity();
        }
    }
}
