/*
 * Scene component that exposes device-info queries as Inspector events. Awake creates its own
 * Android backend. Each public method passes lambdas that forward the backend's success or failure
 * to the matching UnityEvent, so results reach the listeners wired in the Inspector.
 */
using System;
using System.Collections.Generic;
using FenvaDex.Union;
using LightGameSDK;
using UnityEngine.Events;
using UnityEngine;

namespace LightGameSDK.Service {
    public class LightGameDeviceInfo : MonoBehaviour {
        /// <summary>
        /// Concrete serializable subclasses of the generic UnityEvents let Unity show them in the
        /// Inspector.
        /// </summary>
        [Serializable]
        public class DictionaryUnityEvent : UnityEvent<Dictionary<string,object>>  { }
        
        [Serializable]
        public class IntStringUnityEvent : UnityEvent<Int32,String> { }
        
        [Serializable]
        public class StringUnityEvent : UnityEvent<String>  { }
        
        public DictionaryUnityEvent onQueryDevicePrivacyInfoSuccess =
            new DictionaryUnityEvent();

        public IntStringUnityEvent onQueryDevicePrivacyInfoFail =
            new IntStringUnityEvent();

        public StringUnityEvent onCloseDeviceSuccess =
            new StringUnityEvent();
        
        public IntStringUnityEvent onCloseDeviceFail =
            new IntStringUnityEvent();
        
        /// <summary>
        /// Null until Awake runs, so calling either public method before Awake throws
        /// NullReferenceException.
        /// </summary>
        LGAbsDeviceInfo _deviceInfo;
        void Awake()
        {
            _deviceInfo = new LGAndroidDeviceInfo();
        }
        
         public void QueryDevicePrivacyInfo() 
         {
              // Each call passes fresh lambdas, and the event fields are read when the backend
              // reports, not when the call is made.
              _deviceInfo.QueryDevicePrivacyInfo(((objects) =>
              {   
                  onQueryDevicePrivacyInfoSuccess?.Invoke(objects);
              }),((i, s) =>
              {
                  onQueryDevicePrivacyInfoFail?.Invoke(i,s);
              }));
         }
         
         public void CloseDeviceInfo() 
         {
                _deviceInfo.CloseDeviceInfo(((s) =>
                {
                    onCloseDeviceSuccess?.Invoke(s);
                }), ((i, s) =>
                {
                    onCloseDeviceFail?.Invoke(i,s);
                }));
         }
    }
}
