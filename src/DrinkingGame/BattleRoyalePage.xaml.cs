/*
 * Runs a reflex game among four player buttons: after a random wait a TAP label appears, and a
 * player who taps before it is eliminated at once. Once every remaining player but one has tapped
 * after it, that last player is eliminated and a new round begins. The click handler and the round
 * timer's callback share three pieces of state: ReadyToTap, PlayersInGame (the players still in)
 * and PlayersTapped (the players who qualified this round). When one player is left, the handler
 * names the winner and pops the page four seconds later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DrinkingGame.Utils;

namespace DrinkingGame
{
    public partial class BattleRoyalePage : ContentPage
    {
        /// <summary>
        /// Only the round timer sets this to true; it decides whether a tap qualifies the player or
        /// eliminates them.
        /// </summary>
        bool ReadyToTap = false;
        List<Button> PlayersInGame;
        List<Button> PlayersTapped = new List<Button>();

        IFirebaseAnalytics eventTracker;

        public BattleRoyalePage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            eventTracker = DependencyService.Get<IFirebaseAnalytics>();
            eventTracker.SetScreenName("BattleRoyalePageScreen", "BattleRoyalePage");

            // Built after InitializeComponent so that the named buttons exist, and before the
            // first round timer starts.
            PlayersInGame = new List<Button> { Player1Button, Player2Button, Player3Button, Player4Button };
            launchRoundTimer();
        }

        // Each round, TAP appears after 3 to 8 seconds
        void launchRoundTimer()
        {
            // Resetting these first means any tap during the coming wait counts as too early and
            // eliminates the player.
            ReadyToTap = false;
            PlayersTapped.Clear();
            TapLabel.IsVisible = false;

            var random = new Random();
            // The upper bound of Random.Next is exclusive, so 9 yields at most 8.
            int randomSec = random.Next(3, 9);

            Device.StartTimer(TimeSpan.FromSeconds(randomSec), () =>
            {
                // Early taps may already have left only one player during the wait; in that case
                // TAP is never shown.
                if (PlayersInGame.Count > 1)
                {
                    ReadyToTap = true;
                    TapLabel.IsVisible = true;
                }
                // Returning false makes this a one-shot timer.
                return false;
            });
        }

        void launchQuitTimer()
        {
            Device.StartTimer(TimeSpan.FromSeconds(4), () =>
            {
                // The page pops only if it is still on top, so a page the user has already left or
                // covered is not popped again.
                if (Navigation.NavigationStack.Last() == this)
                    Navigation.PopAsync(true);
                return false;
            });
        }

        void PlayerButtonClicked(object sender, EventArgs e)
        {
            var button = (Button)sender;
            // Ignores taps once the game is decided, taps on eliminated buttons, and repeat taps
            // from players who already qualified.
            if (PlayersInGame.Count < 2 || !PlayersInGame.Contains(button) || PlayersTapped.Contains(button))
                return;

            if (!ReadyToTap)
            {
                // Tapped before TAP: eliminated at once
                EliminatePlayer(button);
            }
            else
            {
                PlayersTapped.Add(button);
                switch (Game.Language)
                {
                    case "fr":
                        button.Text = "Qualifié";
                        break;
                    case "es":
                        button.Text = "Clasificado";
                        break;
                    default:
                        button.Text = "Qualified";
                        break;
                }

                // The slowest one is eliminated, then the next round starts
                if (PlayersTapped.Count == PlayersInGame.Count - 1)
                {
                    EliminatePlayer(PlayersInGame.First(p => !PlayersTapped.Contains(p)));
                    if (PlayersInGame.Count > 1)
                    {
                        foreach (var player in PlayersInGame)
                            player.Text = player.StyleId;
                        launchRoundTimer();
                    }
                }
            }

            // This runs after either branch, so an early-tap elimination that leaves one player
            // also ends the game. The round timer still pending then sees a count of 1 and keeps
            // TAP hidden.
            if (PlayersInGame.Count == 1)
            {
                var winner = PlayersInGame[0];
                switch (Game.Language)
                {
                    case "fr":
                        winner.Text = "GAGNANT ! Distribue 5 gorgées";
                        break;
                    case "es":
                        winner.Text = "¡GANADOR! Distribuye 5 sorbos";
                        break;
                    default:
                        winner.Text = "WINNER! Give 5 sips";
                        break;
                }
                TapLabel.IsVisible = false;
                launchQuitTimer();
            }
        }

        void EliminatePlayer(Button button)
        {
            PlayersInGame.Remove(button);
            switch (Game.Language)
            {
                case "fr":
                    button.Text = "Éliminé";
                    break;
                case "es":
                    button.Text = "Eliminado";
                    break;
                default:
                    button.Text = "Eliminated";
                    break;
            }
            button.BackgroundColor = Color.FromHex("BDC3C7");
            button.FontSize = 20;
        }
    }
}
