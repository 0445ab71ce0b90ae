/*
 * Holds iOS service options as a Unity asset; with no constructor, each field starts at false,
 * zero or the zero-valued enum member until asset data is loaded.
 */
using UnityEngine;

namespace LightGameSDK.Service.Settings
{
    public class LGServiceSettingsiOS : ScriptableObject
    {
        [SerializeField] public AgeLevelOfTheGame ageLevelOfTheGame;

        [SerializeField] public bool asaAttributionEnabled;

        [SerializeField] public bool splashEffectEnable;

        [SerializeField] public bool healthAdviceEnable;

        [SerializeField] public bool deviceAntiAddictionActiveCallEnabled;

        [SerializeField] public int diversionIconX;

        [SerializeField] public int diversionIconY;
    }
}
