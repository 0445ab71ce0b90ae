/*
 * Scene component that exposes device anti-addiction through the Inspector. Awake registers a
 * callback with the shared service that re-raises each result on onAntiAddictionStatusCallback.
 * DealDeviceRealNameVerified forwards to the same service.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using FenvaDex.Union;
using FenvaDex.Union.AntiAddiction;

namespace LightGameSDK.Service
{
    public class LightGameDeviceAntiAddiction : MonoBehaviour
    {
        /// <summary>
        /// A concrete serializable subclass lets Unity show and serialize the generic UnityEvent in
        /// the Inspector.
        /// </summary>
        [Serializable]
        public class LGAntiAddictionResultUnityEvent : UnityEvent<LGAntiAddictionStateResult>
        {
        }
        
        public LGAntiAddictionResultUnityEvent onAntiAddictionStatusCallback = 
            new LGAntiAddictionResultUnityEvent();

        void Awake()
        {
            Singeton<LGDeviceAntiAddictionService>.Instance.SetAntiAddictionStateResultCallBack((result) =>
            {
                onAntiAddictionStatusCallback?.Invoke(result);
            });
        }
        
        public void DealDeviceRealNameVerified()
        {
            Singeton<LGDeviceAntiAddictionService>.Instance.DealDeviceRealNameVerified();
        }
    }
}
