/*
 * Runs a reaction duel between two players sharing one screen. Three seconds after the page opens,
 * a tap prompt appears and taps become valid. The first tap decides the result: a tap after the
 * prompt wins for the tapper, and a tap before it loses for the tapper. Both buttons are
 * relabelled in French, Spanish or English and resized, and the shared Game.Battle records the
 * winner, the loser and a finished flag that blocks further taps. Four seconds later the flag is
 * cleared and the page closes itself.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DrinkingGame.Utils;

namespace DrinkingGame
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Battle : ContentPage
    {
        /// <summary>
        /// Set only by the start timer. If a tap came first, it stays false for the page's life, so
        /// any tap before the prompt counts as a false start.
        /// </summary>
        bool ReadyToTap;
        IFirebaseAnalytics eventTracker;
        public BattleMode battle = new BattleMode();

        public Battle()
        {
            InitializeComponent();
            // The page shows no navigation bar and closes itself through the quit timer's pop.
            NavigationPage.SetHasNavigationBar(this, false);

            eventTracker = DependencyService.Get<IFirebaseAnalytics>();
            eventTracker.SetScreenName("BattleScreen", "Battle");

            // Button labels start as the player names from the shared Game.Battle, so it must hold
            // both players before this page is built.
            var purplePlayerButton = this.FindByName<Button>("PurplePlayerButton");
            purplePlayerButton.Text = Game.Battle.PurplePlayer.Name;
            var greenPlayerButton = this.FindByName<Button>("GreenPlayerButton");
            greenPlayerButton.Text = Game.Battle.GreenPlayer.Name;

            launchBattleTimer();
        }

        void launchBattleTimer()
        {
            // One-shot: returning false stops the timer after its first run. If an early tap has
            // already finished the battle, the prompt is never shown and ReadyToTap stays false.
            Device.StartTimer(TimeSpan.FromSeconds(3), () =>
            {
                if (!Game.Battle.BattleFinished)
                {
                    // Taps from this point on count as valid reactions.
                    ReadyToTap = true;
                    var tapLabel = this.FindByName<Label>("TapLabel");
                    tapLabel.IsVisible = true;
                }
                return false;
            });
        }

        void launchQuitTimer()
        {
            // Runs once, four seconds after a result. The flag is cleared before leaving so the
            // next battle screen accepts taps again. The pop happens only while this page is still
            // on top, so a page opened since then is not closed in its place.
            Device.StartTimer(TimeSpan.FromSeconds(4), () =>
            {
                Game.Battle.BattleFinished = false;
                if (Navigation.NavigationStack.Last() == this)
                    Navigation.PopAsync(true);
                return false;
            });
        }

        /// <summary>
        /// Handles the purple player's tap. After the prompt, purple wins; before it, purple loses
        /// for tapping early. Either way the battle is marked finished before anything else, so
        /// later taps from either button are ignored, and the quit timer starts.
        /// </summary>
        void PurplePlayerButtonClicked(object sender, EventArgs e)
        {
            if (!Game.Battle.BattleFinished)
            {
                if (ReadyToTap)
                {
                    // Finished is set before relabelling so the guard above rejects any second tap
                    // on either button.
                    Game.Battle.BattleFinished = true;
                    var purplePlayerButton = this.FindByName<Button>("PurplePlayerButton");
                    // Language codes other than fr and es fall back to English.
                    switch (Game.Language)
                    {
                        case "fr":
                            purplePlayerButton.Text = "GAGNANT";
                            break;
                        case "es":
                            purplePlayerButton.Text = "GANADOR";
                            break;
                        default:
                            purplePlayerButton.Text = "WINNER";
                            break;
                    }
                    // The winner gets the larger font (30) and the loser the smaller (15).
                    purplePlayerButton.FontSize = 30;
                    Game.Battle.Winner = Game.Battle.PurplePlayer;
                    var greenPlayerButton = this.FindByName<Button>("GreenPlayerButton");
                    switch (Game.Language)
                    {
                        case "fr":
                            greenPlayerButton.Text = "PERDANT";
                            break;
                        case "es":
                            greenPlayerButton.Text = "PERDEDOR";
                            break;
                        default:
                            greenPlayerButton.Text = "LOSER";
                            break;
                    }
                    greenPlayerButton.FontSize = 15;
                    Game.Battle.Loser = Game.Battle.GreenPlayer;
                }
                else
                {
                    // False start: purple tapped before the prompt appeared, so green wins.
                    Game.Battle.BattleFinished = true;
                    var purplePlayerButton = this.FindByName<Button>("PurplePlayerButton");
                    switch (Game.Language)
                    {
                        case "fr":
                            purplePlayerButton.Text = "PERDANT";
                            break;
                        case "es":
                            purplePlayerButton.Text = "PERDEDOR";
                            break;
                        default:
                            purplePlayerButton.Text = "LOSER";
                            break;
                    }
                    purplePlayerButton.FontSize = 15;
                    Game.Battle.Loser = Game.Battle.PurplePlayer;
                    var greenPlayerButton = this.FindByName<Button>("GreenPlayerButton");
                    switch (Game.Language)
                    {
                        case "fr":
                            greenPlayerButton.Text = "GAGNANT";
                            break;
                        case "es":
                            greenPlayerButton.Text = "GANADOR";
                            break;
                        default:
                            greenPlayerButton.Text = "WINNER";
                            break;
                    }
                    greenPlayerButton.FontSize = 30;
                    Game.Battle.Winner = Game.Battle.GreenPlayer;
                }
                // Starts the four-second close for both outcomes, since it sits outside the ready
                // check.
                launchQuitTimer();
            }
        }

        /// <summary>
        /// Mirror of the purple handler, with the roles swapped: a valid tap makes green the
        /// winner, and an early tap makes green the loser.
        /// </summary>
        void GreenPlayerButtonClicked(object sender, EventArgs e)
        {
            if (!Game.Battle.BattleFinished)
            {
                if (ReadyToTap)
                {
                    // Valid green tap: purple is labelled loser at size 15 and green winner at
                    // size 30.
                    Game.Battle.BattleFinished = true;
                    var purplePlayerButton = this.FindByName<Button>("PurplePlayerButton");
                    switch (Game.Language)
                    {
                        case "fr":
                            purplePlayerButton.Text = "PERDANT";
                            break;
                        case "es":
                            purplePlayerButton.Text = "PERDEDOR";
                            break;
                        default:
                            purplePlayerButton.Text = "LOSER";
                            break;
                    }
                    purplePlayerButton.FontSize = 15;
                    Game.Battle.Loser = Game.Battle.PurplePlayer;
                    var greenPlayerButton = this.FindByName<Button>("GreenPlayerButton");
                    switch (Game.Language)
                    {
                        case "fr":
                            greenPlayerButton.Text = "GAGNANT";
                            break;
                        case "es":
                            greenPlayerButton.Text = "GANADOR";
                            break;
                        default:
                            greenPlayerButton.Text = "WINNER";
                            break;
                    }
                    greenPlayerButton.FontSize = 30;
                    Game.Battle.Winner = Game.Battle.GreenPlayer;
                }
                else
                {
                    // False start by green: it tapped before the prompt, so purple takes the win.
                    Game.Battle.BattleFinished = true;
                    var purplePlayerButton = this.FindByName<Button>("PurplePlayerButton");
                    switch (Game.Language)
                    {
                        case "fr":
                            purplePlayerButton.Text = "GAGNANT";
                            break;
                        case "es":
                            purplePlayerButton.Text = "GANADOR";
                            break;
                        default:
                            purplePlayerButton.Text = "WINNER";
                            break;
                    }
                    purplePlayerButton.FontSize = 30;
                    Game.Battle.Winner = Game.Battle.PurplePlayer;
                    var greenPlayerButton = this.FindByName<Button>("GreenPlayerButton");
                    switch (Game.Language)
                    {
                        case "fr":
                            greenPlayerButton.Text = "PERDANT";
                            break;
                        case "es":
                            greenPlayerButton.Text = "PERDEDOR";
                            break;
                        default:
                            greenPlayerButton.Text = "LOSER";
                            break;
                    }
                    greenPlayerButton.FontSize = 15;
                    Game.Battle.Loser = Game.Battle.GreenPlayer;
                }
                // Same four-second close as after a purple tap, run once per battle because the
                // finished guard blocks re-entry.
                launchQuitTimer();
            }
        }
	}
}
