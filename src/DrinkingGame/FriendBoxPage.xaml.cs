/*
 * Shows two buttons labelled with the given player names. The first tap on either one appends a
 * random sip instruction to that button's text, and the page pops itself four seconds later.
 * FriendBoxActivated makes every later tap do nothing.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DrinkingGame.Utils;

namespace DrinkingGame
{
    public partial class FriendBoxPage : ContentPage
    {
        bool FriendBoxActivated = false;

        IFirebaseAnalytics eventTracker;

        public FriendBoxPage(string playerName1, string playerName2)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            eventTracker = DependencyService.Get<IFirebaseAnalytics>();
            eventTracker.SetScreenName("FriendBoxPageScreen", "FriendBoxPage");

            FriendBox1Button.Text = playerName1;
            FriendBox2Button.Text = playerName2;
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

        private void FriendBoxButtonClicked(object sender, EventArgs e)
        {
            if (FriendBoxActivated)
                return;
            FriendBoxActivated = true;

            var button = (Button)sender;
            var rnd = new Random();
            // The roll gives 1 to 3, since the upper bound is exclusive, and Game.Bonus is added
            // to it: a roll of 3 with a bonus of 2 gives 5.
            var sips = rnd.Next(1, 4) + Game.Bonus;
            // A coin flip: 0 means the player drinks, 1 means they give the sips away.
            var drinks = rnd.Next(0, 2) == 0;
            switch (Game.Language)
            {
                case "fr":
                    button.Text += (drinks ? " boit " : " distribue ") + sips.ToString() + " gorgée(s)";
                    break;
                case "es":
                    button.Text += (drinks ? " toma " : " distribuye ") + sips.ToString() + " sorbo(s)";
                    break;
                default:
                    button.Text += (drinks ? " drinks " : " gives ") + sips.ToString() + " sip(s)";
                    break;
            }
            // Fixes the plural: 1 gives "1 sip", while 3 gives "3 sips".
            if (sips > 1)
                button.Text = button.Text.Replace("(s)", "s");
            else
                button.Text = button.Text.Replace("(s)", "");

            LaunchQuitTimer();
        }
    }
}
