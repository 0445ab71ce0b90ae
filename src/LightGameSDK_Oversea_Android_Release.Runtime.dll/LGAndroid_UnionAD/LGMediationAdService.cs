/*
 * Singleton facade for the mediation ad SDK on Android. Every settings call passes straight
 * through to one shared LGAndroidAdTools instance and returns its result; this covers the
 * personalized-ads and location switches, coordinates and user values. The Create methods are
 * factories: each call builds and returns a new Android ad object, nothing is cached, and the
 * caller owns the result.
 */
using System.Collections.Generic;
using FenvaDex.Union;
namespace FenvaDex.Union
{
    public class LGMediationAdService : Singeton<LGMediationAdService>

    {
        /// <summary>
        /// Created when the singleton is constructed, and the target of every settings method
        /// below.
        /// </summary>
        private readonly LGAbsAdTools _adTools = new LGAndroidAdTools();

        #region PersonalAds

        [System.Obsolete("Use ConfigPersonalAdsSwitchIsOn Replace")]
        public void BlockPersonalizedAds(bool block)
        {
            _adTools.BlockPersonalizedAds(block);
        }

        public void ConfigPersonalAdsSwitchIsOn(bool isOn)
        {
            _adTools.ConfigPersonalAdsSwitchIsOn(isOn);
        }
        
        public bool FetchCurrentPersonalAdsSwitchState()
        {
            return _adTools.FetchCurrentPersonalAdsSwitchState();
        }

        public void SetLocationPermissionSwitch(bool isOn)
        {
            _adTools.SetLocationPermissionSwitch(isOn);
        }

        public bool GetLocationPermissionSwitch()
        {
            return _adTools.GetLocationPermissionSwitch();
        }
        #endregion


        /// <summary>
        /// 是否开启个人数据采集权限开关
        /// </summary>
        public void ConfigCAIDSwitchIsOn(bool isOn)
        {
            _adTools.ConfigCAIDSwitchIsOn(isOn);
        }

        
        /// <summary>
        /// 开启不获取个人数据采集权限开关
        /// </summary>
        public bool FetchCurrentCAIDSwitchState()
        {
            return _adTools.FetchCurrentCAIDSwitchState();
        }

        #region Config Longitude

        public void ConfigLongitude(float longitude)
        {
            _adTools.ConfigLongitude(longitude);
        }

        public float CurrentLongitude()
        {
            return _adTools.CurrentLongitude();
        }

        #endregion

        #region Config Latitude

        public void ConfigLatitude(float latitude)
        {
            _adTools.ConfigLatitude(latitude);
        }

        public float CurrentLatitude()
        {
            return _adTools.CurrentLatitude();
        }

        #endregion
        /// <summary>
        /// getUserValueGroup
        /// </summary>
        public Dictionary<string, object> getUserValueGroup()
        {
            return _adTools.getUserValueGroup();
        }

        public LGAbsRewardVideoAd CreateRewardVideoAd()
        {
            // Returns a fresh object on each call, so two callers never share callbacks; the
            // result is IDisposable and the caller disposes it.
            return new LGAndroidRewardVideoAd();
        }

       public LGAbsFullScreenVideoAd CreateFullScreenVideoAd()
        {
            Log.D("CreateFullScreenVideoAd---");
            // Returns the obsolete full-screen type; CreateInterstitialAd returns the
            // interface-based replacement.
            return new LGAndroidFullScreenVideoAd();

        }

        public IInterstitialAd CreateInterstitialAd()
        {
            // Returns the interface type, so callers see only IInterstitialAd members of the new
            // Android object.
            return new LGAndroidInterstitialAd();
        }

        public LGAbsBannerAd CreateBannerAd()
        {
            Log.D("CreateBannerAd---");
            return new LGAndroidBannerAd();
        }

        public LGAbsSplashAd CreateSplashAd()
        {
            Log.D("CreateSplashAd---");
            return new LGAndroidSplashAd();
        }

        public INativeAdLoader CreateNativeLoader()
        {
            // Returns a loader rather than an ad, built new on each call like the other factories.
            return new LGAndroidNativeAdLoader();
        }
    }
}
