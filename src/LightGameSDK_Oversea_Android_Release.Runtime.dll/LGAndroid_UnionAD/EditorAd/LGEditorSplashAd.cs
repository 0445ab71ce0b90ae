/*
 * Splash ad whose load and show calls do nothing and raise none of the base callbacks.
 */
using FenvaDex.Union;
namespace FenvaDex.Union
{
    public sealed class LGEditorSplashAd : LGAbsSplashAd
    {
        public override void LoadSplashAd(LGSplashAdRequestParams requestParams)
        {
        }

        public override void ShowSplashAd()
        {
        }
    }
}
