/*
 * Singleton factory for ad managers; each method builds a new Android manager per call, for reward
 * video, interstitial or banner.
 */
using FenvaDex.Union;
namespace FenvaDex.Union
{
    public class LGOptAdService : Singeton<LGOptAdService>
    {
        public LGRewardVideoAdAdManager CreateRewardAdManager()
        {
            return new LGAndroidRewardAdManager();
        }
        public LGInterstitialAdManager CreateInterstitialAd()
        {
            return new LGAndroidInterstitialAdManager();
        }

        public LGBannerAdManager CreateBannerAd()
        {
            Log.D("CreateBannerAd---");
            return new LGAndroidBannerAdManager();
        }
    }
}
