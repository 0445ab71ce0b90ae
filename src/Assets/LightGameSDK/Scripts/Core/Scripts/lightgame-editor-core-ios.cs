/*
 * Holds the iOS core SDK options as a Unity asset: a debug flag, a flag for the AF network switch
 * in debug mode, and a channel string.
 */
using FenvaDex.Union;
using UnityEngine;

namespace LightGameSDK.Core.Editor.iOS
{
    public class LGCoreSettingsiOS : ScriptableObject
    {
    //调试模式
        [SerializeField] public bool isDebugMode;

        //调试模式下AF是否开启
        [SerializeField] public bool AFNetworkEnabled;

        //渠道商
        [SerializeField] public string channel = "App Store";
    }
}
