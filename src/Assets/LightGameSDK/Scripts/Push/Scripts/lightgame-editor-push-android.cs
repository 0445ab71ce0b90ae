/*
 * Unity asset holding one Android push setting, a debug switch.
 */
using UnityEngine;

namespace LightGameSDK.Push.Editor.Android
{
    public class LGPushSettingsAndroid : ScriptableObject
    {
        [SerializeField] public bool pushDebugSwitch;
    }
}
