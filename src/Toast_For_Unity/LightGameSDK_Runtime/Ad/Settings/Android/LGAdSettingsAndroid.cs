/*
 * A ScriptableObject asset that holds Android ad options as serialized fields. Async SDK init,
 * showing the ad on the lock screen and TextureView all default to false.
 */
using UnityEngine;

namespace LightGameSDK.Ad.Settings.Android
{
    public class LGAdSettingsAndroid : ScriptableObject
    {
        [SerializeField] public bool supportMultiProcess;

        [SerializeField] public string adKeyWords;

        [SerializeField] public string adData;

        [SerializeField] public bool asyncInitPangolinSdk = false;

        [SerializeField] public bool allowSdkShowNotify;

        [SerializeField] public bool allowAdShowScreenLock = false;

        [SerializeField] public bool useTextureView = false;
    }
}
