// Stand-in for the Firebase analytics service of the Android head: prints each screen name and event,
// and keeps the events for the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using DrinkingGame.Utils;

namespace DrinkingGame.Droid
{
    public class FirebaseAnalytics : IFirebaseAnalytics
    {
        public readonly List<(string Name, Dictionary<string, object> Parameters)> Events = new();

        public void SetScreenName(string screenName, string screenClass) =>
            Console.WriteLine($"[analytics] screen {screenName} ({screenClass})");

        public void SendEvent(string eventName, Dictionary<string, object> parameters)
        {
            Events.Add((eventName, parameters));
            Console.WriteLine($"[analytics] event {eventName}: " + string.Join(", ", parameters.Select(p => $"{p.Key}={p.Value}")));
        }
    }
}
