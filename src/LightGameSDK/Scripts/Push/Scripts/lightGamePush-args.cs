/*
 * Data objects that copy SDK push payloads into EventArgs for UnityEvents: one type for Android
 * push messages and one for iOS push notification bodies.
 */
using System;
using FenvaDex.Union;

namespace LightGameSDK.Push
{
    public class AndroidPushMessageArgs : EventArgs
    {
        //推送来源,1 外发送、2 内循环
        public int from;

        //通知标题，对应自定义字段gTitle
        public string title;

        //通知文案，对应自定义字段gContent
        public string text;

        //业务自定义图标URL，对应自定义字段gIconUrl
        public string imgUrl;

        //消息通知唯一ID
        public long msgId;

        //业务自定义跳转URL
        public string openUrl;

        /// <summary>
        /// The clicked and arrived entities carry the same six fields, so both constructors copy
        /// them identically. This lets one args type serve both Android push events.
        /// </summary>
        public AndroidPushMessageArgs(NotifyClickCallbackEntity entity)
        {
            from = entity.from;
            title = entity.title;
            text = entity.text;
            imgUrl = entity.imgUrl;
            msgId = entity.msgId;
            openUrl = entity.openUrl;
        }

        public AndroidPushMessageArgs(PushArriveCallbackEntity entity)
        {
            from = entity.from;
            title = entity.title;
            text = entity.text;
            imgUrl = entity.imgUrl;
            msgId = entity.msgId;
            openUrl = entity.openUrl;
        }
    }

    public class IOSPushBodyArgs : EventArgs
    {
        public iOSPushType pushType;
        public string notificationInfo;

        /// <summary>
        /// Copies the notification info string and push type from the SDK body at construction.
        /// </summary>
        public IOSPushBodyArgs(iOSPushBody body)
        {
            notificationInfo = body.notificationInfo;
            pushType = body.pushType;
        }
    }
}
