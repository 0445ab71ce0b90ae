/*
 * Loads native ads from request parameters. It reports either a list of INativeAd or an LGAdError.
 */
using System;
using System.Collections.Generic;

namespace FenvaDex.Union
{
    public interface INativeAdLoader
    {
        void LoadNativeAd(LGNativeAdRequestParams adRequestParams);

        event EventHandler<List<INativeAd>> OnLoaded;

        event EventHandler<LGAdError> OnLoadError;
    }
}
