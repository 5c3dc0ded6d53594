/*
 * Tests of the home page and player selection, driven by taps on named elements from the app that
 * the PhoneTest constructor starts. The culture tests restart the app with Start(culture). The
 * player tests read the button texts in playerStack to check adds, renames and deletes, and check
 * Game.Players after moving on.
 */
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace DrinkingGame.Tests
{
    public class StartTests : PhoneTest
    {
        [Theory]
        [InlineData("fr-FR", "Jouer", "fr")]
        [InlineData("es-ES", "Jugar", "es")]
        [InlineData("de-DE", "Play", "en")]
        public void Start_ShowsHomePageInTheCulturesLanguageWithTheVersion(string culture, string play, string language)
        {
            // Restarts the app in the theory's culture. de-DE falls back to "en", so the button
            // reads "Play".
            Start(culture);

            Assert.IsType<HomePage>(Shown);
            Assert.Equal(language, Game.Language);
            Assert.Equal(play, TextOf("PlayButton"));
            Assert.Equal("1.1.0", TextOf("VersionNumber"));
        }

        [Fact]
        public void Play_WarnsAboutAlcoholThenOpensPlayerSelection()
        {
            // Play raises the alcohol warning as the last alert and then shows player selection.
            Tap("PlayButton");

            Assert.Equal(("Warning", "Alcohol abuse is dangerous for your health, drink wisely.", "Ok"), LastAlert);
            Assert.IsType<PlayerSelection>(Shown);
        }

        [Fact]
        public void PlayerSelection_ShowsBattleRoyaleNewsUntilClosed()
        {
            Tap("PlayButton");
            Assert.True(Find<Frame>("InfoFrame").IsVisible);
            Assert.Equal("Battle Royale!", TextOf("TitleLabel"));

            // Closing the news hides its frame and the BlackFrame backdrop behind it.
            Tap("CloseButton");
            Assert.False(Find<Frame>("InfoFrame").IsVisible);
            Assert.False(Find<Frame>("BlackFrame").IsVisible);
        }

        /// <summary>
        /// Reads button texts in child order, including "+". Every child is cast to Button, so any
        /// other child type throws.
        /// </summary>
        static string[] PlayerNames() =>
            Shown.FindByName<StackLayout>("playerStack").Children.Cast<Button>().Select(b => b.Text).ToArray();

        [Fact]
        public void Players_AddRenameDeleteThenNextOpensPacksWithThem()
        {
            // Two players exist at the start; two "+" taps make four, with "+" kept last.
            Tap("PlayButton", "CloseButton", "+", "+");
            Assert.Equal(new[] { "Player 1", "Player 2", "Player 3", "Player 4", "+" }, PlayerNames());

            // Tapping a player opens an entry prefilled with the name, and Ok applies the typed
            // text.
            Tap("Player 2");
            Assert.Equal("Player 2", Visible().OfType<Entry>().Single().Text);
            Type("Alice");
            Tap("Ok");
            Tap("Player 3", "Delete");

            // The deleted player leaves no gap and nobody is renumbered: "Player 4" keeps its
            // name.
            Assert.Equal(new[] { "Player 1", "Alice", "Player 4", "+" }, PlayerNames());
            Tap("StartButton");
            Assert.IsType<SetSelection>(Shown);
            Assert.Equal(new[] { "Player 1", "Alice", "Player 4" }, Game.Players.Select(p => p.Name));
        }

        [Fact]
        public void Players_EmptyNameOrCancelChangesNothingAndDeleteNeedsMoreThanTwo()
        {
            Tap("PlayButton", "CloseButton", "Player 1");
            // With only two players, Delete is not offered. A whitespace-only name with Ok, and a
            // typed name with Cancel, both leave the names unchanged.
            Assert.DoesNotContain(Visible(), v => v is Button b && b.Text == "Delete");
            Type("  ");
            Tap("Ok", "Player 2");
            Type("Bob");
            Tap("Cancel");

            Assert.IsType<PlayerSelection>(Shown);
            Assert.Equal(new[] { "Player 1", "Player 2", "+" }, PlayerNames());
        }

        [Fact]
        public void Players_ASecondTapWhileTheDialogClosesDoesNothing()
        {
            Tap("PlayButton", "CloseButton", "+", "Player 3");
            var delete = Visible().OfType<Button>().Single(b => b.Text == "Delete");
            // Two direct clicks stand for a double tap. Only one player is removed, leaving two.
            delete.SendClicked();
            delete.SendClicked();

            Assert.Equal(new[] { "Player 1", "Player 2", "+" }, PlayerNames());
        }

        [Fact]
        public void ReturningHome_KeepsThePlayersNames()
        {
            Tap("PlayButton", "CloseButton", "Player 1");
            Type("Alice");
            // Goes through a game and its menu back home, then plays again.
            Tap("Ok", "StartButton", "BasicSetFrame", "StartButton", "MenuButton", "ReturnHomeButton", "PlayButton");

            Assert.IsType<PlayerSelection>(Shown);
            // Button order may differ after returning, so the names are sorted ordinally; "+"
            // (0x2B) sorts before "A" and "P".
            Assert.Equal(new[] { "+", "Alice", "Player 2" }, PlayerNames().OrderBy(name => name, System.StringComparer.Ordinal));
        }
    }
}
