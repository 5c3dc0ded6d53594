/*
 * Drives the game page through the PhoneTest helpers and checks the card flow: tests start a game,
 * draw cards or tap named controls, then assert on the static Game state, the shown page and the
 * recorded analytics events, mails and opened links. Game keeps players, sets, deck, turn and
 * bonus in static members that the tests set directly to force a case, such as a one-card deck or
 * a turn just before a bonus step. Pack tests first tell the billing stub to sell or own a
 * product, then go through the packs page so that the game starts with those sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrinkingGame.CustomControls.AdMobControl;
using Plugin.InAppBilling;
using Plugin.Messaging;
using Xamarin.Forms;
using Xunit;

namespace DrinkingGame.Tests
{
    public class GameTests : PhoneTest
    {
        /// <summary>
        /// Players get ids 1 to n and names P1 to Pn; Players and Sets must be assigned before the
        /// GameField is constructed, because the tests read Game.Cards right after this call and
        /// expect it built from these two values.
        /// </summary>
        static GameField NewGame(int players, params CardSet[] sets)
        {
            Game.Players = Enumerable.Range(1, players).Select(n => new Player(n, "P" + n, 0, 0)).ToList();
            Game.Sets = sets.ToList();
            return new GameField();
        }

        [Fact]
        public void Draw_ShowsTheCardWithItsMoodAndValidatePassesToTheNextPlayer()
        {
            StartGame();
            var first = Game.CurrentPlayer;
            Assert.Equal(first.Name, TextOf("PlayerLabel"));
            // With no pack bought, the ad frame holds a banner with the app's banner id; the
            // unlocked-packs test expects it empty instead.
            Assert.IsType<AdmobControl>(Find<Frame>("AdMobFrame").Content);
            Assert.Equal(AppConstants.BannerId, ((AdmobControl)Find<Frame>("AdMobFrame").Content).AdUnitId);

            var card = Draw(CardType.TakeSipCard);
            Assert.True(Find<Frame>("CardFrame").IsVisible);
            Assert.Equal("You drink", TextOf("CardTitle"));
            Assert.Matches(@"^You drink \d sips?\. Sorry!", TextOf("CardText"));
            Assert.Equal("logodrunk_ingame.png", Find<Image>("LogoImage").Source.ToString());
            // The draw button stays disabled while a card is shown, so a second draw has to wait
            // for validation.
            Assert.False(Find<Image>("DrawButton").IsEnabled);

            Tap("ValidateButton");
            Assert.False(Find<Frame>("CardFrame").IsVisible);
            Assert.False(Find<Button>("ValidateButton").IsEnabled);
            Assert.NotEqual(first.Name, TextOf("PlayerLabel"));
            // Turn counts validated cards, not rounds: with these two players it is 1 after the
            // first validation and 2 once play is back to the first player.
            Assert.Equal(1, Game.Turn);

            Draw(CardType.GiveSipCard);
            Tap("ValidateButton");
            Assert.Equal(first, Game.CurrentPlayer);
            Assert.Equal(2, Game.Turn);
            // Only the first player's own card is in their DrawnCards; the second draw went to the
            // other player.
            Assert.Equal(new[] { card }, first.DrawnCards);
        }

        [Fact]
        public void Deck_FollowsThePacksAndThePlayerCount()
        {
            StartGame();
            // With two players and only the basic set, the deck must hold a Russian roulette card
            // but no battle royale card.
            NewGame(2, CardSet.BasicSet);
            Assert.All(Game.Cards, c => Assert.Equal(CardSet.BasicSet, c.Collection));
            Assert.DoesNotContain(Game.Cards, c => c.Type == CardType.BattleRoyaleCard);
            Assert.Contains(Game.Cards, c => c.Type == CardType.RussianRouletteCard);

            NewGame(4, CardSet.BasicSet);
            Assert.Contains(Game.Cards, c => c.Number == 5006);

            // Adding the Fiesta Loca pack to the basic set brings card 15002 but still leaves
            // 10001 and 15004 out; the next case shows both appear once the basic set is dropped.
            NewGame(4, CardSet.BasicSet, CardSet.FiestaLocaSet);
            Assert.Contains(Game.Cards, c => c.Number == 15002);
            Assert.DoesNotContain(Game.Cards, c => c.Number == 10001 || c.Number == 15004);

            NewGame(4, CardSet.FiestaLocaSet, CardSet.HotSet);
            Assert.DoesNotContain(Game.Cards, c => c.Collection == CardSet.BasicSet);
            Assert.Contains(Game.Cards, c => c.Number == 10001);
            Assert.Contains(Game.Cards, c => c.Number == 15004);
            Assert.Contains(Game.Cards, c => c.Number == 20001);
            Assert.Contains(Game.Cards, c => c.Type == CardType.MysteryBoxSexyCard);
        }

        [Fact]
        public void Deck_DrawsEachCardsCountOnceOverItsWholeRange()
        {
            StartGame();
            var game = (GameField)Shown;
            // Counts over 300 rebuilt decks: with each count from 5 to 9 equally likely, about 60
            // decks hold 9, and the 30 to 90 range absorbs the random spread.
            var decksWith9Duels = 0;
            for (int i = 0; i < 300; i++)
            {
                game.InitGame();
                if (Game.Cards.Count(c => c.Number == 5001) == 9)
                    decksWith9Duels++;
            }

            // 5 to 9 duels alike: a fifth of the decks hold 9.
            Assert.InRange(decksWith9Duels, 30, 90);
        }

        [Fact]
        public void CardTexts_AgreeWithTheirTitles()
        {
            // CardTexts is indexed by set, then card number, then language code, each entry
            // holding a Title and a Text.
            Assert.Contains("master of questions", CardTexts.BasicSet[2018]["en"].Text);
            Assert.Contains("player on your right starts", CardTexts.BasicSet[3012]["en"].Text);
            Assert.Equal("Regrets", CardTexts.FiestaLocaSet[13012]["en"].Title);
            Assert.Equal("Arrepentimientos", CardTexts.FiestaLocaSet[13012]["es"].Title);
        }

        [Fact]
        public void DrawnCard_FillsSipsWithTheBonusThePluralAndTheNames()
        {
            StartGame(3);
            Game.Bonus = 2;
            // Moving card 1002 to index 0 makes it the next draw, since the test expects the draw
            // button to take the front card.
            var dare = Game.Cards.First(c => c.Number == 1002);
            Game.Cards.Remove(dare);
            Game.Cards.Insert(0, dare);
            Tap("DrawButton");
            // Worked sips: the card's base of 1 sip plus a bonus of 2 gives the expected 3 sips.
            Assert.StartsWith("Destroy someone's ego. Otherwise drink 3 sips.", TextOf("CardText"));
            Tap("ValidateButton");

            Game.Bonus = 0;
            var player = Game.CurrentPlayer;
            Draw(CardType.BattleCard);
            var text = TextOf("CardText");
            // The battle card names the current player as purple and another player as green, so
            // the filled text must start with the drawer's name.
            Assert.StartsWith(player.Name + " , you challenge ", text);
            Assert.Equal(player, Game.Battle.PurplePlayer);
            Assert.Contains("you challenge " + Game.Battle.GreenPlayer.Name + " to a duel", text);
            Assert.NotEqual(player, Game.Battle.GreenPlayer);
            // No name placeholder or plural marker may survive, and with bonus 0 the sips are 1 to
            // 3, with the singular for 1.
            Assert.DoesNotContain("@", text);
            Assert.DoesNotContain("(s)", text);
            Assert.Matches(@"drinks 1 sip\.|drinks [23] sips\.", text);
        }

        [Fact]
        public void Draw_AfterTheDeckRunsOut_FillsTheCardAfresh()
        {
            StartGame();
            Game.Bonus = 2;
            // A one-card deck runs out after the first draw and validation, so the second draw has
            // to refill the deck with the same card.
            Game.Cards = new List<Card> { Game.Cards.First(c => c.Number == 1002) };
            Tap("DrawButton", "ValidateButton");

            Game.Bonus = 0;
            Tap("DrawButton");
            // The refilled card must be filled again from its template with bonus 0, giving 1 sip,
            // not reuse the 3-sip text of the first draw; the drawn card's stored Text still holds
            // its placeholder, so filling never overwrites it.
            Assert.StartsWith("Destroy someone's ego. Otherwise drink 1 sip.", TextOf("CardText"));
            Assert.Contains("@", Game.DrawnCards.Single().Text);
        }

        [Fact]
        public void Draw_WhenTheRestOfTheDeckIsTheLastCardAgain_DrawsItAnyway()
        {
            StartGame();
            var first = Draw(CardType.TakeSipCard);
            Tap("ValidateButton");
            Draw(CardType.GiveSipCard);
            Tap("ValidateButton");
            Game.Cards = new List<Card> { first };
            // The only card left is the one just drawn; running the tap on another thread with a 5
            // second limit turns an endless redraw into a failed assertion instead of a stalled
            // test run.
            Assert.True(Task.Run(() => Tap("DrawButton")).Wait(TimeSpan.FromSeconds(5)), "the draw hangs");
            Tap("ValidateButton");

            Game.Cards = new List<Card> { first };
            Assert.True(Task.Run(() => Tap("DrawButton")).Wait(TimeSpan.FromSeconds(5)), "the draw hangs");
            Assert.Equal(first.Title, TextOf("CardTitle"));
        }

        [Theory]
        [InlineData(4, 1)]
        [InlineData(9, 2)]
        [InlineData(14, 3)]
        public void NextPlayer_RaisesTheBonusAtTurns5_10_15(int turn, int bonus)
        {
            StartGame();
            // The last player validates a give-sips card, moving Turn from 4 to 5, 9 to 10 or 14
            // to 15, where the bonus must be 1, 2 or 3.
            Game.CurrentPlayer = Game.Players.Last();
            Game.Turn = turn;
            Draw(CardType.GiveSipCard);
            Tap("ValidateButton");

            Assert.Equal(turn + 1, Game.Turn);
            Assert.Equal(bonus, Game.Bonus);
        }

        [Theory]
        [InlineData(2, 1)]
        [InlineData(7, 2)]
        [InlineData(12, 3)]
        public void NextPlayer_WithFiestaLoca_RaisesTheBonusAtTurns3_8_13(int turn, int bonus)
        {
            // The billing stub reports the owned product only through the restore button, after
            // which the Fiesta Loca frame can be selected; with that pack the bonus steps come at
            // turns 3, 8 and 13.
            CrossInAppBilling.Current.Own(FiestaLocaId);
            OpenPacks();
            Tap("RestoreButton", "FiestaLocaFrame", "StartButton");
            Game.CurrentPlayer = Game.Players.Last();
            Game.Turn = turn;
            Draw(CardType.DareCard);
            Tap("ValidateButton");

            Assert.Equal(bonus, Game.Bonus);
        }

        [Fact]
        public void Menu_OpensAndClosesByItsImageTheBackdropAndCancel()
        {
            StartGame();
            Tap("MenuButton");
            Assert.True(Find<Frame>("MenuFrame").IsVisible);
            Assert.True(Find<Frame>("BlackFrame").IsVisible);
            // A second tap on the menu button closes the menu again.
            Tap("MenuButton");
            Assert.False(Find<Frame>("MenuFrame").IsVisible);

            // Tapping the dark backdrop or Cancel also closes it, and Cancel hides the backdrop
            // too.
            Tap("MenuButton", "BlackFrame");
            Assert.False(Find<Frame>("MenuFrame").IsVisible);
            Tap("MenuButton", "Cancel");
            Assert.False(Find<Frame>("MenuFrame").IsVisible);
            Assert.False(Find<Frame>("BlackFrame").IsVisible);
        }

        [Fact]
        public void Menu_HomepageSendsEndedGameAndReturnsHome()
        {
            StartGame();
            Draw(CardType.GiveSipCard);
            Tap("ValidateButton", "MenuButton", "ReturnHomeButton");

            Assert.IsType<HomePage>(Shown);
            // Ending after one drawn and validated card must log ended_game with 1 turn, the basic
            // set's name and 1 drawn card; returning home clears the chosen sets but keeps both
            // players.
            var (name, parameters) = Analytics.Events.Last();
            Assert.Equal("ended_game", name);
            Assert.Equal(1, parameters["number_of_turns"]);
            Assert.Equal("BasicSet", parameters["selected_packs"]);
            Assert.Equal(1, parameters["drawn_cards_total"]);
            Assert.Empty(Game.Sets);
            Assert.Equal(2, Game.Players.Count);
            // Back from the home page stays on it, so no game page is left underneath.
            Back();
            Assert.IsType<HomePage>(Shown);
        }

        [Fact]
        public void Menu_SuggestionMailsDeviceFactsAndPrivacyPolicyOpensItsAddress()
        {
            StartGame();
            Tap("MenuButton", "SuggestionButton", "PrivacyPolicyButton");

            // Assert.Single relies on the static Sent list holding only this test's mail.
            var mail = Assert.Single(EmailMessenger.Sent);
            Assert.Equal("contact@partygame.example", mail.To);
            Assert.Equal("Suggestion for improvement", mail.Subject);
            // The body starts with the app name, its version and the machine name, and ends with
            // the suggestion prompt line.
            Assert.StartsWith("SipSup 1.1.0 on " + System.Environment.MachineName, mail.Body);
            Assert.EndsWith("\nHi, here is my suggestion to improve SipSup:\n", mail.Body);
            Assert.Equal("http://www.partygame.example/privacy_policy/", Assert.Single(Device.OpenedUris).ToString());
        }

        [Fact]
        public void UnlockedPacks_PlayWithoutBasicAndWithoutAds()
        {
            // Fiesta Loca is on sale and the sexy pack is already owned, so restore unlocks the
            // sexy pack and BuyButton buys Fiesta Loca through the stub's PurchaseAsync.
            CrossInAppBilling.Current.Sell(FiestaLocaId, "0,99 €");
            CrossInAppBilling.Current.Own(SexyId);
            OpenPacks(4);
            Tap("RestoreButton", "FiestaLocaFrame", "BuyButton", "FiestaLocaFrame", "SexySetFrame", "StartButton");

            // The sexy pack frame selects CardSet.HotSet; the basic set is left out and, with a
            // pack bought, the ad frame stays empty.
            Assert.Equal(new[] { CardSet.FiestaLocaSet, CardSet.HotSet }, Game.Sets);
            Assert.Null(Find<Frame>("AdMobFrame").Content);
            Assert.Contains(Game.Cards, c => c.Collection == CardSet.FiestaLocaSet);
            Assert.Contains(Game.Cards, c => c.Collection == CardSet.HotSet);
            Draw(CardType.CursedCard);
            Assert.Equal("Cursed Card", TextOf("CardTitle"));
        }
    }
}
