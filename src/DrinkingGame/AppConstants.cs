namespace DrinkingGame
{
    /// <summary>
    /// Values shared across the app. BannerId is a static field, not a const.
    /// </summary>
    public static class AppConstants
    {
        // AdMob banner unit: Google's published test banner unit
        public static string BannerId = "ca-app-pub-3940256099942544/6300978111";
    }
}
