/*
 * Bridges the native push service to C#. Android_InitPushCallback registers two Java proxies, one
 * for clicked notifications and one for arrived messages. Each proxy copies the Java message's
 * fields into a fresh C# entity on the native callback thread, then posts the game's handler to
 * Unity's main thread. The other calls query or drive the push service directly; only the
 * launch-activity call is moved onto the Android UI thread.
 */
using System;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// 推送消息被点击
    /// </summary>
    public class NotifyClickCallbackEntity
    {
        //推送来源,1 外发送、2 内循环
        public int from;
        public string title;
        public string text;
        public string imgUrl;
        public long msgId;
        public string openUrl;
    }

    /// <summary>
    /// 推送消息到达, 字段与被点击的消息相同
    /// </summary>
    public class PushArriveCallbackEntity : NotifyClickCallbackEntity
    {
    }

    /// <summary>
    /// iOS 推送内容
    /// </summary>
    public class iOSPushBody
    {
        public string notificationInfo;
        public iOSPushType pushType;
    }

    /// <summary>
    /// 推送
    /// </summary>
    public abstract class LGAbsPush
    {
        public abstract void Android_InitPushCallback(Action<NotifyClickCallbackEntity> onNotifyClick,
            Action<PushArriveCallbackEntity> onPushArrive);

        public abstract void SetRedBadgeNumber(int badgeNumber);

        public abstract bool Android_NotificationPermissionEnable();

        public abstract void Android_StartLaunchActivity();
    }

    /// <summary>
    /// Android 推送
    /// </summary>
    public class LGAndroidPush : LGAbsPush
    {
        public override void Android_InitPushCallback(Action<NotifyClickCallbackEntity> onNotifyClick,
            Action<PushArriveCallbackEntity> onPushArrive)
        {
            var pushService = LGAndroidCoreObjectFactory.GetPushService();
            // Both registrations share one proxy class; only the Java interface name and the
            // handler differ.
            pushService.Call("setNotifyClickCallback", new PushMessageProxy<NotifyClickCallbackEntity>(
                "com.ss.union.game.sdk.core.push.callback.LGNotifyClickCallback", onNotifyClick));
            pushService.Call("setPushArriveCallback", new PushMessageProxy<PushArriveCallbackEntity>(
                "com.ss.union.game.sdk.core.push.callback.LGPushArriveCallback", onPushArrive));
        }

        public override void SetRedBadgeNumber(int badgeNumber)
        {
            // Runs on the calling thread and passes the current activity together with the count.
            LGAndroidCoreObjectFactory.GetPushService()
                .Call("setRedBadgeNumber", LGAndroidCoreObjectFactory.GetActivity(), badgeNumber);
        }

        public override bool Android_NotificationPermissionEnable()
        {
            return LGAndroidCoreObjectFactory.GetPushService()
                .Call<bool>("isNotificationPermissionEnable", LGAndroidCoreObjectFactory.GetActivity());
        }

        public override void Android_StartLaunchActivity()
        {
            // The launch call is made from the Android UI thread, unlike the badge and permission
            // calls above.
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                LGAndroidCoreObjectFactory.GetPushService()
                    .Call("startLaunchActivity", LGAndroidCoreObjectFactory.GetActivity());
            });
        }

        /// <summary>
        /// The new() constraint lets onMessage create either entity type, and the base-type
        /// constraint gives it the shared fields; a proxy typed for the arrive interface therefore
        /// yields PushArriveCallbackEntity objects.
        /// </summary>
        private sealed class PushMessageProxy<T> : AndroidJavaProxy where T : NotifyClickCallbackEntity, new()
        {
            private readonly Action<T> _onMessage;

            public PushMessageProxy(string javaInterface, Action<T> onMessage) : base(javaInterface)
            {
                _onMessage = onMessage;
            }

            public void onMessage(AndroidJavaObject message)
            {
                // Fields are read from the Java object while still on the native thread, so the
                // posted task carries only plain C# values.
                var entity = new T()
                {
                    from = message.Get<int>("from"),
                    title = message.Get<string>("title"),
                    text = message.Get<string>("text"),
                    imgUrl = message.Get<string>("imgUrl"),
                    msgId = message.Get<long>("msgId"),
                    openUrl = message.Get<string>("openUrl")
                };
                // A null handler is accepted at registration and is simply skipped here.
                UnityDispatcher.PostTask(() => { _onMessage?.Invoke(entity); }, UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
