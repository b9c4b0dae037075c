// Stand-in for Unity Analytics (the analytics service, not rebuilt): it keeps what was sent.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static readonly List<KeyValuePair<string, IDictionary<string, object>>> sent = new List<KeyValuePair<string, IDictionary<string, object>>>();

        public static void CustomEvent(string customEventName) => CustomEvent(customEventName, null);

        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) =>
            sent.Add(new KeyValuePair<string, IDictionary<string, object>>(customEventName, eventData));
    }
}
