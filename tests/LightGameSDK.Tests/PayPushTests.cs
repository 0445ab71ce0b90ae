/*
 * Exercises the pay and push components through HostTest. Add creates a component on a new
 * GameObject, and JavaAnswer supplies return values for generateOrderInfo and
 * isNotificationPermissionEnable. Answer plays the Java callbacks, while On and direct listeners
 * write the event arguments into Events in the order they arrive.
 */
using System.Linq;
using FenvaDex.Union;
using LightGameSDK.Pay;
using LightGameSDK.Push;
using UnityEngine;
using Xunit;

namespace LightGameSDK.Tests
{
    public class PayPushTests : HostTest
    {
        [Fact]
        public void PayStartsGeneratesOrdersPaysAndQueriesSupport()
        {
            var pay = Add<LightGamePay>();
            On(pay.onPayResultComplete, "paid");
            pay.onQueryPaySupportComplete.AddListener((support, code, message) => Events.Add($"support {support} {code} {message}"));
            // Every method other than generateOrderInfo gets null, so only the order call returns
            // a string.
            UnityStandIn.JavaAnswer = c => c.Method == "generateOrderInfo" ? "signed-order" : null;

            pay.Startup();
            var orderInfo = pay.GenerateOrderInfo(new LGOrderInfoForPay
            {
                orderId = "cp-1", productId = "gold-60", productName = "60 gold", totalAmount = 600
            });
            pay.Pay("ext-1");
            // Pay raises nothing on its own; onPayResultComplete fires only once Java answers
            // onPayResult.
            Assert.Empty(Events);
            Answer("pay", "onPayResult", -2, "unpaid");
            pay.QueryPaySupport(600);
            Answer("queryPaySupport", "onResult", false, 1001, "limit");

            Assert.Equal("getPayService", Call("startup").Target.ClassName);
            Assert.Equal("signed-order", orderInfo);
            var order = (AndroidJavaObject) Call("generateOrderInfo").Args[0];
            // The int totalAmount 600 is stored on the Java object as 600L. QueryPaySupport(600)
            // likewise sends 600L as its first argument.
            Assert.Equal(new object[] { "cp-1", "gold-60", "60 gold", 600L },
                new[] { "orderId", "productId", "productName", "totalAmount" }.Select(order.Get<object>));
            Assert.Equal("ext-1", Call("pay").Args[1]);
            Assert.Equal(600L, Call("queryPaySupport").Args[0]);
            Assert.Equal(new[] { "paid -2 unpaid", "support False 1001 limit" }, Events);
        }

        [Fact]
        public void PushMessagesBadgePermissionAndLaunch()
        {
            var push = Add<LightGamePush>();
            AndroidPushMessageArgs clicked = null;
            push.onPushMessageClicked.AddListener(args => clicked = args);
            push.onPushMessageReceived.AddListener(args => Events.Add($"received {args.msgId} {args.title}"));
            UnityStandIn.JavaAnswer = c => c.Method == "isNotificationPermissionEnable" ? (object) true : null;

            // No push method has been called yet, so adding the component already registered the
            // click and arrive callbacks whose proxies are answered here.
            Answer("setNotifyClickCallback", "onMessage", JavaObject(("from", 2), ("title", "Gift"), ("text", "Come back"),
                ("imgUrl", "i.png"), ("msgId", 99L), ("openUrl", "game://gift")));
            Answer("setPushArriveCallback", "onMessage", JavaObject(("msgId", 100L), ("title", "Event")));
            push.SetRedBadgeNumber(5);
            push.StartLaunchActivity();

            Assert.Equal((2, "Gift", "Come back", "i.png", 99L, "game://gift"),
                (clicked.from, clicked.title, clicked.text, clicked.imgUrl, clicked.msgId, clicked.openUrl));
            Assert.Equal(new[] { "received 100 Event" }, Events);
            // The badge number is the second argument of setRedBadgeNumber.
            Assert.Equal(5, Call("setRedBadgeNumber").Args[1]);
            Assert.True(push.Android_NotificationPermissionEnable());
            Assert.Equal("getPushService", Call("startLaunchActivity").Target.ClassName);
        }
    }
}
