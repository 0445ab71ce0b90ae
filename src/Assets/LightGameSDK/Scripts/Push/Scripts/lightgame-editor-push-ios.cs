/*
 * Unity asset holding iOS push settings: whether to generate the push extension target, a profile
 * ID and the profile type.
 */
using UnityEngine;

namespace LightGameSDK.Push.Editor.iOS
{
    public class LGPushSettingsiOS : ScriptableObject
    {
        //是否生成推送相关的target
        [SerializeField] public bool isNeedPushExtension;

        [SerializeField] public string pushProfileID;

        [SerializeField] public PushProfileType profileType;
    }
}
