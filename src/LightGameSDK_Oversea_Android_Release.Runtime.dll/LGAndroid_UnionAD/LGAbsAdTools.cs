/*
 * Declares the settings that LGMediationAdService forwards to. Each setting has a setter and a
 * matching getter: the personalized-ads switch, the location-permission switch, the
 * data-collection switch, and longitude and latitude as floats. There is also a dictionary of user
 * values. Implementations decide where the values are stored.
 */
using System.Collections.Generic;
namespace FenvaDex.Union
{
    public abstract class LGAbsAdTools
    {
        #region PersonalAds

        [System.Obsolete("Use ConfigPersonalAdsSwitchIsOn Replace")]
        public abstract void BlockPersonalizedAds(bool block);

        public abstract void ConfigPersonalAdsSwitchIsOn(bool isOn);

        public abstract bool FetchCurrentPersonalAdsSwitchState();

        #endregion

        #region 位置权限

        public abstract bool GetLocationPermissionSwitch();

        public abstract void SetLocationPermissionSwitch(bool isOn);

        #endregion

        #region 开启个人数据采集权限开关

        public abstract void ConfigCAIDSwitchIsOn(bool isOn);

        public abstract bool FetchCurrentCAIDSwitchState();

        #endregion

        #region Config Longitude

        public abstract void ConfigLongitude(float longitude);

        public abstract float CurrentLongitude();

        #endregion

        #region Config Latitude

        public abstract void ConfigLatitude(float latitude);

        public abstract float CurrentLatitude();

        #endregion

        /// <summary>
        /// Returns user values keyed by string; what the dictionary holds depends on the
        /// implementation.
        /// </summary>
        public abstract Dictionary<string, object> getUserValueGroup();
    }
}
