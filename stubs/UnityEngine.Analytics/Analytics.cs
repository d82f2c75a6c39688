// Stand-in for UnityEngine.Analytics: custom events are written to the console.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult
    {
        Ok
    }

    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName)
        {
            return CustomEvent(customEventName, null);
        }

        /// <summary>
        /// Always returns Ok; Unity can also report results such as AnalyticsDisabled or
        /// TooManyItems.
        /// </summary>
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Console.WriteLine("[Analytics] " + customEventName + " " + string.Join(", ", (eventData ?? new Dictionary<string, object>()).Select(p => p.Key + "=" + p.Value)));
            return AnalyticsResult.Ok;
        }
    }
}
