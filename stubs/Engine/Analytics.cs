// Stand-in for the Unity engine (part: UnityEngine.Analytics and Social), written for this project; it draws
// nothing.
// Events and achievement reports are printed and kept in public lists the host and tests read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }

    public static class Analytics
    {
        public static readonly List<(string name, Dictionary<string, object> data)> events = new List<(string, Dictionary<string, object>)>();

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            var data = eventData == null ? new Dictionary<string, object>() : new Dictionary<string, object>(eventData);
            events.Add((customEventName, data));
            EngineHost.log.WriteLine("Analytics: " + customEventName + (data.Count > 0 ? " " + string.Join(", ", data.Select(p => p.Key + "=" + p.Value)) : ""));
            return AnalyticsResult.Ok;
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static readonly List<(string id, double progress)> reported = new List<(string, double)>();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            reported.Add((achievementID, progress));
            EngineHost.log.WriteLine("Social: ReportProgress " + achievementID + " " + progress);
            callback?.Invoke(true);
        }
    }
}
