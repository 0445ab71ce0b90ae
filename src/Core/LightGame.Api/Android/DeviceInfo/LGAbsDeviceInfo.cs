/*
 * Declares callback-based device-info operations: success yields a dictionary or a string, and
 * failure yields an integer code and a message.
 */
using System;
using System.Collections.Generic;

namespace FenvaDex.Union
{
    public abstract class LGAbsDeviceInfo
    {
        public abstract void QueryDevicePrivacyInfo(Action<Dictionary<string, object>> onSuccess, Action<int, string> onFail);
        public abstract void CloseDeviceInfo(Action<string> onSuccess, Action<int, string> onFail);
    }
}
