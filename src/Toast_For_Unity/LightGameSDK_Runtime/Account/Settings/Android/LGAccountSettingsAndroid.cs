/*
 * A ScriptableObject asset that holds Android account options as serialized fields. The shown code
 * never reads them. By default the silent-login toast and the account feature are off, and
 * loginMode is WINDOW_LOGIN.
 */
using LightGameSDK.Account.Settings;
using UnityEngine;

namespace LightGameSDK.Account.Settings.Android
{
    public class LGAccountSettingsAndroid : ScriptableObject
    {
        [SerializeField]
        public bool melravanIssuedGame;
    
        [SerializeField]
        public bool silentLoginFailShowToast = false;
    
        [SerializeField]
        public bool useNickSystem;

        [SerializeField]
        public bool guestLoginSwitch;

        [SerializeField]
        public bool accountEnable = false;
        
        [SerializeField]
        public LoginMode loginMode = LoginMode.WINDOW_LOGIN;
    }
}
