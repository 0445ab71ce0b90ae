/*
 * Wraps the native pay service for the game. A caller sets the static PayResultCallback and
 * QueryPaySupportCallback, may check support for an amount, builds an order string with
 * GenerateOrderInfo, and passes it to Pay. Startup and Pay are sent to the native service on the
 * Android UI thread. Each native answer comes back through a Java proxy that posts the stored
 * callback onto Unity's main thread.
 */
using System;
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// 支付订单信息
    /// </summary>
    public class LGOrderInfoForPay
    {
        /// <summary>
        /// 游戏订单号
        /// </summary>
        public string orderId;

        /// <summary>
        /// 商品ID
        /// </summary>
        public string productId;

        /// <summary>
        /// 商品名称
        /// </summary>
        public string productName;

        /// <summary>
        /// 总金额, 单位与 QueryPaySupport 的 totalAmount 相同(分)
        /// </summary>
        public long totalAmount;
    }

    /// <summary>
    /// 支付
    /// </summary>
    public abstract class LGAbsPay
    {
        /// <summary>
        /// Static, so one handler serves every payment; it is read only when the posted task runs,
        /// so replacing it before then redirects a pending result.
        /// </summary>
        public static Action<int, string> PayResultCallback;

        public static Action<bool, int, string> QueryPaySupportCallback;

        public abstract void Startup();

        public abstract void Pay(string externalOrder);

        public abstract string GenerateOrderInfo(LGOrderInfoForPay lgOrderInfoForPay);

        public abstract void QueryPaySupport(long totalAmount);
    }

    public class LGSDKPay
    {
        /// <summary>
        /// Returns Singeton&lt;LGAndroidPay&gt;.Instance, so every caller of PayService reaches the
        /// Android wrapper.
        /// </summary>
        public static LGAbsPay PayService => Singeton<LGAndroidPay>.Instance;
    }

    /// <summary>
    /// Android 支付: 结果通过 PayResultCallback 与 QueryPaySupportCallback 返回
    /// </summary>
    public class LGAndroidPay : LGAbsPay
    {
        public override void Startup()
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                LGAndroidCoreObjectFactory.GetPayService().Call("startup", LGAndroidCoreObjectFactory.GetActivity());
            });
        }

        public override void Pay(string externalOrder)
        {
            // The order string is captured by the lambda and passed unchanged to the native pay
            // call, together with a fresh result proxy.
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                LGAndroidCoreObjectFactory.GetPayService().Call("pay", LGAndroidCoreObjectFactory.GetActivity(),
                    externalOrder, new PayResultProxy());
            });
        }

        /// <summary>
        /// Runs synchronously on the caller's thread and returns whatever string the native service
        /// produces from the copied fields.
        /// </summary>
        public override string GenerateOrderInfo(LGOrderInfoForPay lgOrderInfoForPay)
        {
            var orderInfo = new AndroidJavaObject("com.ss.union.game.sdk.core.pay.LGOrderInfo");
            orderInfo.Set("orderId", lgOrderInfoForPay.orderId);
            orderInfo.Set("productId", lgOrderInfoForPay.productId);
            orderInfo.Set("productName", lgOrderInfoForPay.productName);
            // Passed as a long, so Java receives a long value.
            orderInfo.Set("totalAmount", lgOrderInfoForPay.totalAmount);
            return LGAndroidCoreObjectFactory.GetPayService().Call<string>("generateOrderInfo", orderInfo);
        }

        public override void QueryPaySupport(long totalAmount)
        {
            // Unlike Startup and Pay, this call is made directly on the calling thread; only its
            // answer is posted to the main thread.
            LGAndroidCoreObjectFactory.GetPayService().Call("queryPaySupport", totalAmount, new QueryPaySupportProxy());
        }

        private sealed class PayResultProxy : AndroidJavaProxy
        {
            public PayResultProxy() : base("com.ss.union.game.sdk.core.pay.callback.LGPayResultCallback")
            {
            }

            /// <summary>
            /// Called by the native side on its own thread; the code and message are captured here
            /// and delivered later on Unity's main thread.
            /// </summary>
            public void onPayResult(int code, string message)
            {
                UnityDispatcher.PostTask(() => { PayResultCallback?.Invoke(code, message); }, UnityDispatcher.TaskTag.Other);
            }
        }

        private sealed class QueryPaySupportProxy : AndroidJavaProxy
        {
            public QueryPaySupportProxy() : base("com.ss.union.game.sdk.core.pay.callback.LGQueryPaySupportCallback")
            {
            }

            public void onResult(bool isSupport, int code, string message)
            {
                UnityDispatcher.PostTask(() => { QueryPaySupportCallback?.Invoke(isSupport, code, message); },
                    UnityDispatcher.TaskTag.Other);
            }
        }
    }
}
