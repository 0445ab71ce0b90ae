/*
 * Declares the abstract contract for reporting game events: registration, login, purchase, account
 * access, quests, level changes, role creation, checkout, favorites, payment channel access, cart
 * additions and content views. Most members take an isSuccess flag alongside the details of the
 * content or action.
 */
namespace FenvaDex.Union
{
    public abstract class LGAbsGameReport
    {
        public abstract void OnEventRegister(string method, bool isSuccess);
        public abstract void OnEventLogin(string method, bool isSuccess);
        public abstract void OnEventPurchase(string contentType, string contentName, string contentId, int contentNumber, string paymentChannel, string currency, bool isSuccess, int currencyAmount);
        public abstract void OnEventAccessAccount(string accountType, bool isSuccess);
        public abstract void OnEventQuest(string questId, string questType, string questName, int questNo, bool isSuccess, string description);
        public abstract void OnEventUpdateLevel(int level);
        public abstract void OnEventCreateGameRole(string gameRoleId);
        /// <summary>
        /// Unlike OnEventPurchase, checkout carries a virtual-currency flag and name instead of a
        /// payment channel.
        /// </summary>
        public abstract void OnEventCheckOut(string contentType, string contentName, string contentId, int contentNumber, bool isVirtualCurrency, string virtualCurrency, string currency, bool isSuccess, int currencyAmount);
        public abstract void OnEventAddToFavorite(string contentType, string contentName, string contentId, int contentNumber, bool isSuccess);
        public abstract void OnEventAccessPaymentChannel(string paymentChannel, bool isSuccess);
        public abstract void OnEventAddCart(string contentType, string contentName, string contentId, int contentNumber, bool isSuccess);
        public abstract void OnEventViewContent(string contentType, string contentName, string contentId);
    }
}
