/*
 * Copies the four identifiers from the SDK's init-success info into an EventArgs object passed to
 * the init-success UnityEvent.
 */
using System;
using FenvaDex.Union;

namespace LightGameSDK.Core
{
    public class InitSuccessArgs : EventArgs
    {
        public string DeviceID;
        public string InstallID;
        public string SsID;
        public string UserUniqueID;

        /// <summary>
        /// The values are copied once, at construction, so later changes to the info object's
        /// fields are not seen here.
        /// </summary>
        public InitSuccessArgs(LGInitSuccessInfo info)
        {
            DeviceID = info.DeviceID;
            UserUniqueID = info.UserUniqueID;
            InstallID = info.InstallID;
            SsID = info.SsID;
        }
    }
}
