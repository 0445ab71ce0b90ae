/*
 * Declares the APM operations each platform implements: exception reporting, a forced crash and
 * key-value tags. The one-argument overload is marked obsolete as an error, so calls to it do not
 * compile.
 */
using System;
using System.Collections.Generic;

namespace FenvaDex.Union
{
    /// <summary>
    /// APM能力
    /// </summary>
    public abstract class LGAbsApm
    {
        [Obsolete("Use ReportException(string name, string reason, string stackTrace,Dictionary<string,object> ext) replace",true)]
        public abstract void ReportException(string stackTrace);

        public abstract void ReportException(string name, string reason, string stackTrace,
            Dictionary<string, object> ext);

        public abstract void TriggerCrash();

        public abstract void AddApmTags(string key, string value);
    }
}
