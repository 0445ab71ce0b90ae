/*
 * Shared APM service that builds the Android backend and forwards exception reports, crash
 * triggering and custom tags to it. ReportException silently does nothing when the backend is
 * null, while TriggerCrash and AddApmTags throw NotImplementedException in that case.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable CS0067
namespace FenvaDex.Union
{
    //应用性能监控，埋点相关API
    public class LGApmService : Singeton<LGApmService>
    {
        /// <summary>
        /// Assigned only in the constructor; the null branches below cover its absence.
        /// </summary>
        private LGAbsApm _lgAbsApm;

        public LGApmService()
        {
            _lgAbsApm = new LGAndroidApm();
        }

        /// <summary>
        /// 上报Exception异常
        /// </summary>
        /// <param name="name">异常名字，自己定义</param>
        /// <param name="reason">原因描述，自己定义</param>
        /// <param name="stackTrace">Exception堆栈</param>
        /// <param name="ext">自定义tag标签</param>
        public void ReportException(string name, string reason, string stackTrace, Dictionary<string, object> ext)
        {
            _lgAbsApm?.ReportException(name, reason, stackTrace, ext);
        }

        /// <summary>
        /// 手动触发Java层的Crash
        /// </summary>
        public void TriggerCrash()
        {
            if (_lgAbsApm != null)
            {
                _lgAbsApm.TriggerCrash();
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// 添加自定义标签，添加的标签会带到上报信息中
        /// </summary>
        /// <param name="key">标签key</param>
        /// <param name="value">标签值</param>
        public void AddApmTags(string key, string value)
        {
            if (_lgAbsApm != null)
            {
                // Per the method note, tags added here are attached by the backend to later
                // reports.
                _lgAbsApm.AddApmTags(key, value);
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Marked Obsolete with error set, so any call to this single-argument overload fails
        /// compilation. The four-argument overload is the usable one.
        /// </summary>
        [Obsolete("Use ReportException(string name, string reason, string stackTrace,Dictionary<string,object> ext) replace",
            true)]
        public void ReportException(string stackTrace)
        {
        }
    }
}
