/*
 * A ScriptableObject asset that holds iOS account options as serialized fields. The account
 * feature defaults to off and loginMode to WINDOW_LOGIN, the same as the Android asset.
 */
using LightGameSDK.Account.Settings;
using UnityEngine;

namespace LightGameSDK.Account.Settings.iOS
{
    public class LGAccountSettingsiOS : ScriptableObject
    {
        [SerializeField]
        public bool melravanIssuedGame;
    
        [SerializeField]
        public bool loginToastPromptEnabled;
    
        [SerializeField]
        public bool nickNameSystemEnabled;

        [SerializeField] public bool accountEnable = false;

        [SerializeField] public LoginMode loginMode = LoginMode.WINDOW_LOGIN;
    }
}
