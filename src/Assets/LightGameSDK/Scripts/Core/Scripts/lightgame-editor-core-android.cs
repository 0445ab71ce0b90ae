/*
 * Holds the Android core SDK options, a debug flag and a channel string, as a Unity asset.
 */
using UnityEngine; 
namespace LightGameSDK.Core.Editor.Android
{
    public class LGCoreSettingsAndroid : ScriptableObject
    {
        //调试模式
        [SerializeField]
        public bool isDebugMode;
        //渠道商
        [SerializeField]
        public string channel = "jrtt";
    }
}
