/*
 * Unity component that exposes the SDK pay service to scenes. Awake installs callbacks on LGAbsPay
 * that relay pay results and pay-support query results to UnityEvents. The public methods forward
 * directly to LGSDKPay.PayService. Results of Pay and QueryPaySupport arrive later through those
 * callbacks rather than as return values, so Awake must have run for them to reach this
 * component's events.
 */
using System;
using FenvaDex.Union;
using UnityEngine;
namespace LightGameSDK.Pay
{
    
    [DisallowMultipleComponent]
    public class LightGamePay : MonoBehaviour
    {
        [Serializable]
        public class IntStringUnityEvent : UnityEngine.Events.UnityEvent <int, string>{ }
        
        [Serializable]
        public class BoolIntStringUnityEvent : UnityEngine.Events.UnityEvent <bool, int, string>{ }
         public IntStringUnityEvent onPayResultComplete = new IntStringUnityEvent();
         public BoolIntStringUnityEvent onQueryPaySupportComplete = new BoolIntStringUnityEvent();

        private void Awake()
        {
            // These are static assignments, so they replace any earlier callbacks. With several
            // LightGamePay components in a scene, the last one to run Awake receives all results;
            // DisallowMultipleComponent only prevents duplicates on a single GameObject.
            LGAbsPay.PayResultCallback =
                (code,message) =>
                {
                    onPayResultComplete?.Invoke(code,message);
                };
            LGAbsPay.QueryPaySupportCallback =
                (b,i,s) =>
                {
                    onQueryPaySupportComplete?.Invoke(b,i,s);
                };
        }

        public void Startup()
        {
            LGSDKPay.PayService.Startup();
        }
        public void Pay(string externalOrder)
        {
            LGSDKPay.PayService.Pay(externalOrder);
        }

        /// <summary>
        /// This is the only synchronous call in the component: the order info string is returned
        /// directly rather than through a callback.
        /// </summary>
        public string GenerateOrderInfo(LGOrderInfoForPay lgOrderInfoForPay)
        {
            return LGSDKPay.PayService.GenerateOrderInfo(lgOrderInfoForPay);
        }

        /// <summary>
        /// The answer arrives later as a bool, a code and a message through
        /// onQueryPaySupportComplete.
        /// </summary>
        public void QueryPaySupport(long totalAmount)
        {
            LGSDKPay.PayService.QueryPaySupport(totalAmount);
        }
    }

}
