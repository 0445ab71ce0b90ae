/*
 * Implements the ad tool settings for Android by calling the native mediation service directly on
 * the calling thread, one native getter or setter per member. Setters push a value and getters
 * read it back synchronously, so nothing goes through UnityDispatcher. getUserValueGroup is the
 * only member that parses its result, turning the native JSON text into a dictionary.
 */
using System.Collections.Generic;

namespace FenvaDex.Union
{
    /// <summary>
    /// Android 广告工具: 个性化广告, 位置权限, 个人数据采集开关, 经纬度, 用户价值分组
    /// </summary>
    public class LGAndroidAdTools : LGAbsAdTools
    {
        [System.Obsolete("Use ConfigPersonalAdsSwitchIsOn Replace")]
        public override void BlockPersonalizedAds(bool block)
        {
            // Block means switch off, so the flag is inverted: block true sends
            // setPersonalAdsSwitch(false).
            ConfigPersonalAdsSwitchIsOn(!block);
        }

        public override void ConfigPersonalAdsSwitchIsOn(bool isOn)
        {
            LGAndroidAdObjectFactory.GetMediationAdService().Call("setPersonalAdsSwitch", isOn);
        }

        public override bool FetchCurrentPersonalAdsSwitchState()
        {
            return LGAndroidAdObjectFactory.GetMediationAdService().Call<bool>("getPersonalAdsSwitch");
        }

        public override bool GetLocationPermissionSwitch()
        {
            return LGAndroidAdObjectFactory.GetMediationAdService().Call<bool>("getLocationPermissionSwitch");
        }

        public override void SetLocationPermissionSwitch(bool isOn)
        {
            LGAndroidAdObjectFactory.GetMediationAdService().Call("setLocationPermissionSwitch", isOn);
        }

        public override void ConfigCAIDSwitchIsOn(bool isOn)
        {
            LGAndroidAdObjectFactory.GetMediationAdService().Call("setCAIDSwitch", isOn);
        }

        public override bool FetchCurrentCAIDSwitchState()
        {
            return LGAndroidAdObjectFactory.GetMediationAdService().Call<bool>("getCAIDSwitch");
        }

        public override void ConfigLongitude(float longitude)
        {
            LGAndroidAdObjectFactory.GetMediationAdService().Call("setLongitude", longitude);
        }

        public override float CurrentLongitude()
        {
            return LGAndroidAdObjectFactory.GetMediationAdService().Call<float>("getLongitude");
        }

        public override void ConfigLatitude(float latitude)
        {
            LGAndroidAdObjectFactory.GetMediationAdService().Call("setLatitude", latitude);
        }

        public override float CurrentLatitude()
        {
            return LGAndroidAdObjectFactory.GetMediationAdService().Call<float>("getLatitude");
        }

        public override Dictionary<string, object> getUserValueGroup()
        {
            var json = LGAndroidAdObjectFactory.GetMediationAdService().Call<string>("getUserValueGroup");
            // A null string gives null, and JSON whose root is not an object, such as an array,
            // also gives null through the as cast; malformed text throws from the parser.
            return Json.Deserialize(json) as Dictionary<string, object>;
        }
    }
}
