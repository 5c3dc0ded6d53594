// Stand-in for the Android head's MainActivity: what its OnCreate does (Forms.Init, the platform services,
// LoadApplication(new App())), used by the program below and by the tests.
using Xamarin.Forms;
using DrinkingGame.Utils;

namespace DrinkingGame.Droid
{
    public static class MainActivity
    {
        public static App Start()
        {
            Forms.Init();
            DependencyService.RegisterSingleton<IFirebaseAnalytics>(new FirebaseAnalytics());
            return new App();
        }
    }
}
