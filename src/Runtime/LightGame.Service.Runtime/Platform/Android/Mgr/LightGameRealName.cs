/*
 * Scene component bridging real-name status to Inspector events. Awake creates its own Android
 * backend and overwrites the static global anti-addiction, success and failure handlers on
 * LGAbsRealName so they raise this component's UnityEvents. FetchDeviceRealName forwards its own
 * result to the check events.
 */
using System;
using FenvaDex.Union;
using LightGameSDK;
using UnityEngine.Events;
using UnityEngine;

namespace LightGameSDK.Service {
    [DisallowMultipleComponent] //unity 过滤
    public class LightGameRealName : MonoBehaviour {
        
        [Serializable]
        public class IntStringUnityEvent : UnityEvent<Int32,String> { }
        
        [Serializable]
        public class BoolUnityEvent : UnityEvent<bool> { }
        
        [Serializable]
        public class BoolRealNameRewardUnityEvent : UnityEvent<bool,LGRealNameRewardInfo> { }
        
        [Serializable]
        public class BoolBoolUnityEvent : UnityEvent<bool,bool> { }
        
        /// <summary>
        /// Set in Awake, so calling FetchDeviceRealName before Awake throws NullReferenceException.
        /// </summary>
        LGAbsRealName _realName;

        public UnityEvent onAntiAddictionCallback = new 
            UnityEvent();

        public BoolRealNameRewardUnityEvent onRealNameSuccess = new 
            BoolRealNameRewardUnityEvent();

        public IntStringUnityEvent onRealNameFail = new 
            IntStringUnityEvent();
        
        public BoolBoolUnityEvent onCheckDeviceRealNameSuccess = new 
            BoolBoolUnityEvent();

        public IntStringUnityEvent onCheckDeviceRealNameFail = new 
            IntStringUnityEvent();

        void Awake() {
            _realName = new LGAndroidRealName();
            
            // The handlers are static, so when several of these components exist, the one whose
            // Awake ran last receives every global callback. DisallowMultipleComponent only
            // prevents duplicates on one GameObject.
            LGAbsRealName.AntiAddictionCallback = ()=>{
                onAntiAddictionCallback?.Invoke();
            };
            
            LGAbsRealName.GlobalRealNameSuccessCallback = ((isAdult, rewardInfo) =>
            {
                onRealNameSuccess?.Invoke(isAdult,rewardInfo);
            });
            
            LGAbsRealName.GlobalRealNameFailCallback = ((i, s) =>
            {
                onRealNameFail?.Invoke(i,s);
            });
        }
        
        public void FetchDeviceRealName() {
            // The first bool says whether the device is verified and the second whether
            // anti-addiction logic is on, per LGRealNameService's notes.
            _realName.FetchDeviceRealName(((b, arg2) =>
            {
                onCheckDeviceRealNameSuccess?.Invoke(b,arg2);
            }), ((i, s) =>
                {
                    onCheckDeviceRealNameFail?.Invoke(i,s);
                })
            );
        }
    }
}
