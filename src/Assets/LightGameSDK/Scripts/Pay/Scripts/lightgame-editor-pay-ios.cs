/*
 * Empty Unity asset type for iOS pay settings; it declares no fields.
 */
using UnityEngine;

namespace LightGameSDK.Pay.Editor.iOS
{
    public class LGPaySettingsiOS : ScriptableObject
    {
    }
}
