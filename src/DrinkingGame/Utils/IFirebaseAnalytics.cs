using System.Collections.Generic;

namespace DrinkingGame.Utils
{
    // Supplied by the platform head project through the DependencyService
    public interface IFirebaseAnalytics
    {
        void SetScreenName(string screenName, string screenClass);
        void SendEvent(string eventName, Dictionary<string, object> parameters);
    }
}
