/*
 * Empty Unity asset type for Android pay settings; it declares no fields.
 */
using UnityEngine;

namespace LightGameSDK.Pay.Editor.Android
{
    public class LGPaySettingsAndroid : ScriptableObject
    {
    }
}
