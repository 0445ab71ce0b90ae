/*
 * An iOS-only interstitial extension that declares one store-page-presented event.
 */
using System;

namespace FenvaDex.Union
{
    public interface IInterstitialAdiOSSpecific
    {
        /// <summary>
        /// 商品页面将要出现
        /// </summary>
        event Action OnStoreModalPresented;
    }
}
