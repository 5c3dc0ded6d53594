/*
 * Opens each mini game from its card and checks its timing and outcome through the PhoneTest
 * helpers: Wait advances past the delays a mini game uses, Tap and SendClicked press its buttons,
 * and the texts and page shown afterwards are asserted. Games from paid packs are reached by
 * telling the billing stub to sell or own the pack and going through the packs page first. Most
 * tests end by checking that the mini game gives way to the game page exactly 4 seconds after its
 * result.
 */
using System.Linq;
using System.Threading;
using Plugin.InAppBilling;
using Xamarin.Forms;
using Xunit;

namespace DrinkingGame.Tests
{
    public class MiniGameTests : PhoneTest
    {
        /// <summary>
        /// The mini game page must still be shown at 3.9 seconds and the game page by 4.0 seconds,
        /// which pins the close delay to 4 seconds.
        /// </summary>
        static void AssertClosesAfter4Seconds()
        {
            Wait(3.9);
            Assert.IsNotType<GameField>(Shown);
            Wait(0.1);
            Assert.IsType<GameField>(Shown);
        }

        [Fact]
        public void Duel_FirstTapAfterTapWins()
        {
            StartGame();
            OpenCard(CardType.BattleCard);
            Assert.IsType<Battle>(Shown);
            Assert.Equal(Game.Battle.PurplePlayer.Name, TextOf("PurplePlayerButton"));

            // The TAP label must stay hidden at 2.9 seconds and show at exactly 3 seconds.
            Wait(2.9);
            Assert.False(Find<Label>("TapLabel").IsVisible);
            Wait(0.1);
            Assert.True(Find<Label>("TapLabel").IsVisible);
            Assert.Equal("TAP", TextOf("TapLabel"));

            // Green taps first after TAP, so green wins even though purple taps right after.
            Tap("GreenPlayerButton", "PurplePlayerButton");
            Assert.Equal("WINNER", TextOf("GreenPlayerButton"));
            Assert.Equal("LOSER", TextOf("PurplePlayerButton"));
            Assert.Equal(Game.Battle.GreenPlayer, Game.Battle.Winner);
            AssertClosesAfter4Seconds();
        }

        [Fact]
        public void Duel_TapBeforeTapLoses()
        {
            StartGame();
            OpenCard(CardType.BattleCard);
            // Purple taps before TAP appears, which loses at once and makes green the winner; the
            // TAP label stays hidden even after its 3 seconds.
            Tap("PurplePlayerButton");
            Wait(3);

            Assert.Equal("LOSER", TextOf("PurplePlayerButton"));
            Assert.Equal("WINNER", TextOf("GreenPlayerButton"));
            Assert.False(Find<Label>("TapLabel").IsVisible);
        }

        [Fact]
        public void MysteryVictim_FirstBoxGivesSipsThenSecondBoxGivesTheVictim()
        {
            StartGame();
            OpenCard(CardType.MysteryBoxDrinkCard);
            Assert.IsType<MysteryBoxPage>(Shown);

            // The first box opened reveals the sips, 2 to 6 or bottoms up; 3 seconds later all
            // four boxes show a question mark again.
            Tap("MysteryBox2Button");
            Assert.Matches(@"^([2-6] sips|Bottoms up) for\.\.\.$", TextOf("MysteryBox2Button"));
            Wait(3);
            Assert.All(new[] { 1, 2, 3, 4 }, n => Assert.Equal("?", TextOf($"MysteryBox{n}Button")));

            Tap("MysteryBox3Button");
            // The second box reveals the victim: a player's name or one of the three group names.
            var victims = Game.Players.Select(p => p.Name).Concat(new[] { "Everyone", "All the girls", "All the boys" });
            Assert.Contains(TextOf("MysteryBox3Button"), victims);
            AssertClosesAfter4Seconds();
        }

        [Fact]
        public void MysteryVictim_BackBeforeTheBoxClosesStaysOnTheGame()
        {
            StartGame();
            OpenCard(CardType.MysteryBoxDrinkCard);
            Tap("MysteryBox2Button");
            Wait(3);
            Tap("MysteryBox3Button");

            // Backing out before the 4 second close must leave the game page shown afterwards
            // rather than close a second time.
            Back();
            Wait(4);
            Assert.IsType<GameField>(Shown);
        }

        [Fact]
        public void KissBox_GivesAKissZone()
        {
            // The sexy pack is bought through the stub so that its kiss box card can be opened.
            CrossInAppBilling.Current.Sell(SexyId, "0,99 €");
            OpenPacks();
            Tap("SexySetFrame", "BuyButton", "SexySetFrame", "StartButton");
            OpenCard(CardType.MysteryBoxSexyCard);

            Tap("MysteryBox4Button");
            // The revealed box shows one of eight kiss zones.
            Assert.Contains(TextOf("MysteryBox4Button"), new[] { "Neck", "Cheek", "Lips", "Forehead", "Ear", "Hand", "Eye", "Nose" });
            AssertClosesAfter4Seconds();
        }

        /// <summary>
        /// The speed test card needs the Fiesta Loca pack, which the stub reports as owned once
        /// restore is tapped.
        /// </summary>
        static void OpenSpeedTest()
        {
            CrossInAppBilling.Current.Own(FiestaLocaId);
            OpenPacks();
            Tap("RestoreButton", "FiestaLocaFrame", "StartButton");
            OpenCard(CardType.SpeedTestCard);
        }

        [Fact]
        public void SpeedTest_TapShowsWithin3To8SecondsAndSipsGrowWithTheReactionTime()
        {
            OpenSpeedTest();
            Assert.IsType<SpeedTest>(Shown);
            // TAP must not appear by 2.9 seconds and must have appeared by 8 seconds, matching a
            // delay of 3 to 8 seconds.
            Wait(2.9);
            Assert.NotEqual("TAP", TextOf("PlayerButton"));
            Wait(5.1);
            Assert.Equal("TAP", TextOf("PlayerButton"));

            // The 400 ms pause is real time between TAP showing and the tap, and the test expects
            // it to cost 3 to 5 sips.
            Thread.Sleep(400);
            Tap("PlayerButton");
            Assert.Matches("^You drink [345] sips$", TextOf("PlayerButton"));
            AssertClosesAfter4Seconds();
        }

        [Fact]
        public void SpeedTest_TapBeforeTapIs5Sips()
        {
            OpenSpeedTest();
            // A tap before TAP costs a fixed 5 sips, and the result stays up at 3.9 seconds.
            Tap("PlayerButton");
            Assert.Equal("You drink 5 sips", TextOf("PlayerButton"));
            Wait(3.9);
            Assert.Equal("You drink 5 sips", TextOf("PlayerButton"));

            // Back leaves the speed test for the game page right away.
            Back();
            Wait(0.1);
            Assert.IsType<GameField>(Shown);
        }

        [Fact]
        public void RussianRoulette_SafeBoxesPassThePhoneUntilTheBulletBox()
        {
            StartGame();
            OpenCard(CardType.RussianRouletteCard);
            Assert.IsType<RussianRoulettePage>(Shown);

            var boxes = Enumerable.Range(1, 6).Select(n => Find<Button>($"RouletteBox{n}Button")).ToList();
            // Clicking all six boxes in order: boxes before the bullet turn safe and disabled, the
            // bullet box keeps its text and stays enabled, and boxes after it keep their question
            // mark, so clicks after the bullet change nothing.
            foreach (var box in boxes)
                box.SendClicked();

            var bullet = Assert.Single(boxes, b => b.Text.StartsWith("You lost! You drink "));
            Assert.Matches(@"^You lost! You drink (1 sip|[23] sips)$", bullet.Text);
            Assert.True(bullet.IsEnabled);
            var safe = boxes.Take(boxes.IndexOf(bullet));
            Assert.All(safe, b => Assert.Equal("Safe! Pass the phone to your right", b.Text));
            Assert.All(safe, b => Assert.False(b.IsEnabled));
            Assert.All(boxes.Skip(boxes.IndexOf(bullet) + 1), b => Assert.Equal("?", b.Text));
            AssertClosesAfter4Seconds();
        }

        [Fact]
        public void BattleRoyale_EarlyTapAndSlowestAreEliminatedUntilAWinner()
        {
            StartGame(4);
            OpenCard(CardType.BattleRoyaleCard);
            Assert.IsType<BattleRoyalePage>(Shown);

            // Player 1 taps before TAP and is eliminated; after 8 seconds the TAP label is shown.
            Tap("Player1Button");
            Assert.Equal("Eliminated", TextOf("Player1Button"));
            Wait(8);
            Assert.True(Find<Label>("TapLabel").IsVisible);

            // Once eliminated, player 1's taps count for nothing; player 3 qualifies first, player
            // 2 next, and player 4, who never taps, is eliminated as slowest, which ends the round
            // and hides TAP.
            Tap("Player1Button", "Player3Button");
            Assert.Equal("Eliminated", TextOf("Player1Button"));
            Assert.Equal("Qualified", TextOf("Player3Button"));
            Tap("Player2Button");
            Assert.Equal("Eliminated", TextOf("Player4Button"));
            Assert.Equal("2", TextOf("Player2Button"));
            Assert.False(Find<Label>("TapLabel").IsVisible);

            Wait(8);
            // In the next round player 3 taps first, eliminating player 2 and winning with 5 sips
            // to give.
            Tap("Player3Button");
            Assert.Equal("Eliminated", TextOf("Player2Button"));
            Assert.Equal("WINNER! Give 5 sips", TextOf("Player3Button"));
            AssertClosesAfter4Seconds();
        }

        [Fact]
        public void FriendBox_TheChosenNameDrinksOrGivesSips()
        {
            StartGame(3);
            var player = Game.CurrentPlayer;
            OpenCard(CardType.FriendBoxCard);
            Assert.IsType<FriendBoxPage>(Shown);
            var first = TextOf("FriendBox1Button");
            var second = TextOf("FriendBox2Button");
            // The first box never shows the current player's name, the two boxes show different
            // names, and the second box's name is a player's.
            Assert.NotEqual(player.Name, first);
            Assert.NotEqual(first, second);
            Assert.Contains(second, Game.Players.Select(p => p.Name));

            // Only the first box opened counts: box 2 shows that name drinking or giving 1 to 3
            // sips, while box 1 keeps its name after the second tap.
            Tap("FriendBox2Button", "FriendBox1Button");
            Assert.Matches("^" + second + " (drinks|gives) (1 sip|[2-3] sips)$", TextOf("FriendBox2Button"));
            Assert.Equal(first, TextOf("FriendBox1Button"));
            AssertClosesAfter4Seconds();
        }
    }
}
