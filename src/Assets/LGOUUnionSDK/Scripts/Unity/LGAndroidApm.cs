/*
 * Forwards APM calls to static methods of the Android dev kit class, each run on the Android UI
 * thread. The one-argument ReportException does nothing. The four-argument one sends only the name
 * and stack trace under a fixed type tag, leaving out reason and ext.
 */
using System;
using System.Collections.Generic;

namespace FenvaDex.Union
{
    /// <summary>
    /// Android ApmSDK
    /// </summary>
    public class LGAndroidApm : LGAbsApm
    {
        public override void ReportException(string stackTrace)
        {
        }

        public override void ReportException(string name, string reason, string stackTrace,
            Dictionary<string, object> ext)
        {
            // For name "E" and trace "at A", the uploaded text is "E", a newline, then "at A".
            String uploadMsg = name + "\n" + stackTrace;
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                LGAndroidDevKitObjectFactory.LGSDKDevKit.CallStatic("reportException", "unityCrashType", uploadMsg);
            });
        }

        public override void TriggerCrash()
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                LGAndroidDevKitObjectFactory.LGSDKDevKit.CallStatic("triggerCrash");
            });
        }

        public override void AddApmTags(string key, string value)
        {
            LGAndroidCoreObjectFactory.RunOnAndroidUIThread(() =>
            {
                LGAndroidDevKitObjectFactory.LGSDKDevKit.CallStatic("addApmTags", key, value);
            });
        }
    }
}
