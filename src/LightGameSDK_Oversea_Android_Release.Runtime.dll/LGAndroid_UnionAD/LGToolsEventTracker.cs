/*
 * Sends one tool-usage event as JSON to a fixed tracking endpoint. The EventTracker constructor
 * fills in the app and environment fields, and LGEventTracker adds the event fields, a
 * seconds-since-epoch timestamp and the flattened extra parameters. It then serializes the object
 * with JsonUtility and posts it through one shared HttpClient with a five-second timeout.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
namespace FenvaDex.Union
{
    /// <summary>
    /// JsonUtility serializes only public fields of Serializable types, so any data meant for the
    /// report has to be a public field here.
    /// </summary>
    [Serializable]
    public class EventTracker
    {
        public string osType;
        public string unityVersion;
        public string pkgName;
        public string gameName;
        public string sdkVersion;
        public string eventName;
        public string eventValue;
        public string tool;
        public string toolVersion;
        public string dateTime;
        public string extra;

        public EventTracker()
        {
            this.unityVersion = Application.unityVersion;
            this.pkgName = Application.identifier;
            this.gameName = Application.productName;
            this.sdkVersion = "2.7.4.4";
        }
    }
    
    public class LGToolsEventTracker
    {

        private const string eventTrackerHost = "https://api.tools-tracker.example";

        private const string eventTrackerUrl = "/client/tools/tracker/eventTracker";

        /// <summary>
        /// One client is shared by all reports; the static constructor sets its timeout before any
        /// report is sent.
        /// </summary>
        private static readonly HttpClient eventTrackerHttpClient;

        private static Dictionary<string, string> commonParams = new Dictionary<string, string>();

        static LGToolsEventTracker()
        {
            eventTrackerHttpClient = new HttpClient
            {
                Timeout = TimeSpan.FromMilliseconds(5000)
            };
        }
        
        /// <summary>
        /// The awaited post surfaces a timeout or network failure as an exception to the caller,
        /// and the response body is not read.
        /// </summary>
        public static async Task LGEventTracker(string eventName, string eventValue, string tool, string toolVersion,Dictionary<string, string> param)
        {
            EventTracker eventTracker = new EventTracker();
            eventTracker.eventName = eventName;
            eventTracker.eventValue = eventValue;
            eventTracker.tool = tool;
            eventTracker.toolVersion = toolVersion;
            eventTracker.dateTime = Timestamp();
            if(param != null)
            {
                // Joining key-value pairs uses their ToString form, so {"a":"1","b":"2"} becomes
                // "[a, 1]" and "[b, 2]" on separate lines; if param is null, extra stays null.
                eventTracker.extra = string.Join(Environment.NewLine, param);
            }
            var report = JsonUtility.ToJson(eventTracker);
            await eventTrackerHttpClient.PostAsync(eventTrackerHost+eventTrackerUrl,new StringContent(report, Encoding.UTF8, "application/json"));
        }
        
        private static string Timestamp()
        {
            // ToLocalTime treats this unspecified-kind date as UTC, so the start is the Unix epoch
            // in local time; subtracting it from local now gives seconds since the epoch, e.g. 100
            // seconds after the epoch yields 100.
            DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // The cast to long drops the fractional part of the seconds.
            long ts = (long) (DateTime.Now - dateTimeStart).TotalSeconds;
            return ts.ToString();
        }
    }
}
