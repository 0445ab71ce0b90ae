/*
 * Forwards every Unity log message of type Exception to LGApmService as an exception report.
 */
using UnityEngine;

namespace FenvaDex.Union
{
    /// <summary>
    /// Unity 异常上报: Init 之后, Unity 记录的每个 Exception 通过 LGApmService 上报
    /// </summary>
    public static class ApmAgent
    {
        public static void Init()
        {
            // Unsubscribing first means repeated Init calls leave exactly one handler attached.
            Application.logMessageReceived -= OnLogMessageReceived;
            Application.logMessageReceived += OnLogMessageReceived;
        }

        private static void OnLogMessageReceived(string condition, string stackTrace, LogType type)
        {
            if (type == LogType.Exception)
            {
                // The log condition is passed as both of the first two arguments, and the last
                // argument is null.
                Singeton<LGApmService>.Instance.ReportException(condition, condition, stackTrace, null);
            }
        }
    }
}
