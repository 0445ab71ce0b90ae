/*
 * Static entry points that return the shared mediation and optimization ad service singletons.
 */
using FenvaDex.Union;

namespace FenvaDex.Union
{
    public class LGSDKAd
    {
        public static LGMediationAdService MediationAdService => Singeton<LGMediationAdService>.Instance;
    }

    public class LGSDKOptAd
    {
        public static LGOptAdService OptAdService => Singeton<LGOptAdService>.Instance;
    }
}
