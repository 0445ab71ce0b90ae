/*
 * Sends game analytics events to Android by calling static methods of a Java helper class through
 * Unity's JNI bridge. Each override passes its arguments unchanged, in the same order, to a Java
 * method with the lower-camel form of its own name. Nothing is returned from Java. All methods
 * share one static AndroidJavaObject, so instances of this class hold no state of their own.
 */
using FenvaDex.Union;
using UnityEngine;
namespace FenvaDex.Union
{
    public class LGAndroidGameReport : LGAbsGameReport
    {
        /// <summary>
        /// Built once, when the type is first used, by constructing the Java helper; it serves only
        /// as a handle to that Java class, because every method calls static methods through it.
        /// </summary>
        private static AndroidJavaObject instance = new AndroidJavaObject("com.fenvadex.applog.game.GameReportHelper");

        public override void OnEventRegister(string method, bool isSuccess)
        {
            instance.CallStatic("onEventRegister",method, isSuccess);
        }

        public override void OnEventLogin(string method, bool isSuccess)
        {
            instance.CallStatic("onEventLogin", method, isSuccess);
        }
        
        /// <summary>
        /// Unity picks the Java method from the argument types and their order, so swapping
        /// arguments or changing an int to a long would look up a different signature.
        /// </summary>
        public override void OnEventPurchase(string contentType, string contentName, string contentId, int contentNumber, string paymentChannel, string currency, bool isSuccess, int currencyAmount)
        {
            instance.CallStatic("onEventPurchase", contentType, contentName, contentId, contentNumber, paymentChannel, currency, isSuccess, currencyAmount);
        }

        public override void OnEventAccessAccount(string accountType, bool isSuccess)
        {
            instance.CallStatic("onEventAccessAccount",  accountType, isSuccess);
        }

        public override void OnEventQuest(string questId, string questType, string questName, int questNo, bool isSuccess, string description)
        {
            instance.CallStatic("onEventQuest", questId, questType, questName, questNo, isSuccess, description);
        }

        public override void OnEventUpdateLevel(int level)
        {
            // Passes a single int, so the Java method must take exactly one int parameter.
            instance.CallStatic("onEventUpdateLevel", level);
        }

        public override void OnEventCreateGameRole(string gameRoleId)
        {
            instance.CallStatic("onEventCreateGameRole", gameRoleId);
        }

        public override void OnEventCheckOut(string contentType, string contentName, string contentId, int contentNumber, bool isVirtualCurrency, string virtualCurrency, string currency, bool isSuccess, int currencyAmount)
        {
            // Nine arguments in a fixed order: the virtual-currency flag and name come before the
            // real currency, success flag and amount, matching the Java signature.
            instance.CallStatic("onEventCheckOut", contentType, contentName, contentId, contentNumber, isVirtualCurrency, virtualCurrency, currency, isSuccess, currencyAmount);
        }

        public override void OnEventAddToFavorite(string contentType, string contentName, string contentId, int contentNumber, bool isSuccess)
        {
            instance.CallStatic("onEventAddToFavorite", contentType, contentName, contentId, contentNumber, isSuccess);
        }

        public override void OnEventAccessPaymentChannel(string paymentChannel, bool isSuccess)
        {
            instance.CallStatic("onEventAccessPaymentChannel", paymentChannel, isSuccess);
        }

        public override void OnEventAddCart(string contentType, string contentName, string contentId, int contentNumber, bool isSuccess)
        {
            instance.CallStatic("onEventAddCart", contentType, contentName, contentId, contentNumber, isSuccess);
        }

        public override void OnEventViewContent(string contentType, string contentName, string contentId)
        {
            instance.CallStatic("onEventViewContent", contentType, contentName, contentId);
        }
    }
}
