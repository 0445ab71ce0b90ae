/*
 * Drives the native age-tip popup from C#. Both calls are queued through RunOnAndroidUIThread and
 * reach the age-appropriate tips service through Java calls. OpenAgeTip also passes a Java proxy
 * whose onShow and onClose callbacks are posted to UnityDispatcher before this class's events are
 * raised.
 */
using System;

#pragma warning disable CS0067
namespace FenvaDex.Union.AgeLevel
{
    public class LGAndroidAgeLevel : IAgeLevel
    {
        /// <summary>
        /// 关闭提示框事件不打开时不回调。---宿主必须在配置界面初始化时配置参数
        /// </summary>
        public void CloseAgeLevelHint()
        {
            // No event is raised here. OnClose reaches C# only when the proxy registered by
            // OpenAgeTip receives onClose.
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                LGAndroidDevKitObjectFactory.GetAgeAppropriateTipsService().Call("closeAgeTip");
            });
        }

        public event Action OnShow;
        public event Action OnClose;

        /// <summary>
        /// 打开年龄适配提示工具---宿主必须在配置界面初始化时配置参数
        /// </summary>
        public void OpenAgeTip()
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                UnityEngine.Debug.Log("执行吧");
                // The proxy receives the OnShow and OnClose delegates as they stand when this
                // lambda runs. Handlers subscribed afterwards are not seen for this popup.
                OpenAgeTipPopupProxy proxy = new OpenAgeTipPopupProxy(OnShow, OnClose);
                LGAndroidDevKitObjectFactory.GetAgeAppropriateTipsService().Call("openAgeTip", proxy);
            });
        }

        private class OpenAgeTipPopupProxy : UnityEngine.AndroidJavaProxy
        {
            private readonly Action _onShow;
            private readonly Action _onClose;

            public OpenAgeTipPopupProxy(Action onHintShow, Action onHintClose) : base(
                "com.ss.union.game.sdk.core.age_tips.IAgeTipsCallBack")
            {
                _onShow = onHintShow;
                _onClose = onHintClose;
            }

            public void onShow()
            {
                UnityDispatcher.PostTask(delegate { _onShow?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }

            public void onClose()
            {
                UnityDispatcher.PostTask(delegate { _onClose?.Invoke(); }, UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
