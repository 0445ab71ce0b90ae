/*
 * Shared real-name service over the Android backend. Init forwards directly. CheckDeviceRealName
 * maps to FetchDeviceRealName and throws NotImplementedException if the backend is null, and both
 * of its callbacks default to null.
 */
using System;

#pragma warning disable CS0067
namespace FenvaDex.Union
{
    public class LGRealNameService : Singeton<LGRealNameService>
    {
        private LGAbsRealName _lgAbsRealName;

        public LGRealNameService()
        {
            _lgAbsRealName = new LGAndroidRealName();
        }

        public void Init()
        {
            _lgAbsRealName.Init();
        }

        /// <summary>
        /// 查询实名状态
        /// </summary>
        /// <param name="onSuccess">isRealNameVerified:当前设备是否已完成实名诿证
        /// isOpenAntiAddictionLogic:是否开启防沉迷逻辑
        /// </param>
        /// <param name="onFail">code,message </param>
        public void CheckDeviceRealName(Action<bool, bool> onSuccess = null, Action<int, string> onFail = null)
        {
            if (_lgAbsRealName != null)
            {
                // onSuccess receives whether the device is verified and then whether
                // anti-addiction logic is on. onFail receives the code and the message.
                _lgAbsRealName.FetchDeviceRealName(onSuccess, onFail);
            }
            else
            {
                throw new NotImplementedException();
            }
        }
    }
}
