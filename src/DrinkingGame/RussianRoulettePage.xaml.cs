/*
 * Plays a six-box roulette. The constructor hides the bullet in a random box numbered 1 to 6, and
 * each tap compares the tapped button's StyleId number with it. A miss marks that button safe and
 * disables it. The hit shows the sips to drink, sets RouletteFinished so no further tap counts,
 * and pops the page four seconds later.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DrinkingGame.Utils;

namespace DrinkingGame
{
    public partial class RussianRoulettePage : ContentPage
    {
        int BulletBox;
        bool RouletteFinished = false;

        IFirebaseAnalytics eventTracker;

        public RussianRoulettePage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            eventTracker = DependencyService.Get<IFirebaseAnalytics>();
            eventTracker.SetScreenName("RussianRoulettePageScreen", "RussianRoulettePage");

            var random = new Random();
            // Gives 1 to 6, since the upper bound is exclusive; the value must match one of the
            // box buttons' StyleId numbers, or no box can ever hit.
            BulletBox = random.Next(1, 7);
        }

        private void LaunchQuitTimer()
        {
            Device.StartTimer(TimeSpan.FromSeconds(4), () =>
            {
                // The page pops only if it is still on top of the stack.
                if (Navigation.NavigationStack.Last() == this)
                    Navigation.PopAsync(true);
                return false;
            });
        }

        private void RouletteBoxButtonClicked(object sender, EventArgs e)
        {
            if (RouletteFinished)
                return;

            var button = (Button)sender;
            // StyleId must hold the box number as digits; Int32.Parse throws otherwise.
            if (Int32.Parse(button.StyleId) != BulletBox)
            {
                switch (Game.Language)
                {
                    case "fr":
                        button.Text = "Ouf ! Passe le téléphone à ta droite";
                        break;
                    case "es":
                        button.Text = "¡Uf! Pasa el celular a tu derecha";
                        break;
                    default:
                        button.Text = "Safe! Pass the phone to your right";
                        break;
                }
                button.FontSize = 20;
                // Disabling the button stops the same safe box from being tapped again.
                button.IsEnabled = false;
                return;
            }

            RouletteFinished = true;
            var rnd = new Random();
            // The roll gives 1 to 3, and Game.Bonus is added to it: a roll of 1 with a bonus of 0
            // gives "1 sip".
            var sips = rnd.Next(1, 4) + Game.Bonus;
            switch (Game.Language)
            {
                case "fr":
                    button.Text = "Perdu ! Tu bois " + sips.ToString() + " gorgée(s)";
                    break;
                case "es":
                    button.Text = "¡Perdiste! Tomas " + sips.ToString() + " sorbo(s)";
                    break;
                default:
                    button.Text = "You lost! You drink " + sips.ToString() + " sip(s)";
                    break;
            }
            // Fixes the plural: 1 gives "gorgée", "sorbo" or "sip", and more gives the plural
            // form.
            if (sips > 1)
                button.Text = button.Text.Replace("(s)", "s");
            else
                button.Text = button.Text.Replace("(s)", "");
            button.FontSize = 30;
            button.BackgroundColor = Color.FromHex("cc392e");
            LaunchQuitTimer();
        }
    }
}
