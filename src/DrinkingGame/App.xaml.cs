/*
 * Sets up the app: loads its XAML, picks the game language from the device's UI culture, then
 * shows the home page inside a navigation stack.
 */
using System.Globalization;
using Xamarin.Forms;

namespace DrinkingGame
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
            {
                case "fr":
                    Game.Language = "fr";
                    break;
                case "es":
                    Game.Language = "es";
                    break;
                // Any other language, such as "de", falls back to English.
                default:
                    Game.Language = "en";
                    break;
            }

            MainPage = new NavigationPage(new HomePage());
        }
    }
}
