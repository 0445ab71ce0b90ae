/*
 * Holds Android service options as a Unity asset, stored in serialized public fields; the
 * constructor only seeds defaults, and serialized asset data replaces them when an existing asset
 * is loaded.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LightGameSDK.Service.Settings
{
    public class LGServiceSettingsAndroid : ScriptableObject
    {
        [SerializeField] public bool sensitiveWordsSwitch;

        [SerializeField] public List<AndroidDangerousPermissions> dynamicPermissions;

        [SerializeField] public AgeLevelOfTheGame ageLevelOfTheGame;

        [SerializeField] public bool splashEffectSwitch;

        [SerializeField] public bool healthAdviceSwitch;

        [SerializeField] public bool activeDeviceAntiAddictionSwitch;

        [SerializeField] public int diversionIconX;

        [SerializeField] public int diversionIconY;

        /// <summary>
        /// Turns on sensitive-word checking and requests two permissions by default; every other
        /// field keeps its C# default of false, zero or the zero-valued enum member.
        /// </summary>
        public LGServiceSettingsAndroid()
        {
            sensitiveWordsSwitch = true;
            dynamicPermissions = new List<AndroidDangerousPermissions>()
            {
                AndroidDangerousPermissions.READ_PHONE_STATE,
                AndroidDangerousPermissions.WRITE_EXTERNAL_STORAGE,
            };
        }
    }
}
