/*
 * Declares the same single store-page event as IInterstitialAdiOSSpecific, under a different
 * interface name.
 */
using System;

namespace FenvaDex.Union
{
    public interface LGInterstitialAdiOSSpecific
    {
        /// <summary>
        /// 商品页面将要出现
        /// </summary>
        event Action OnStoreModalPresented;
    }
}
