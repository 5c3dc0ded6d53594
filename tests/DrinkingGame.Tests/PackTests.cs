/*
 * Tests of the pack selection page. Each test gets a fresh app, started in English by the
 * PhoneTest constructor with both paid packs set to unowned, and reaches the page through
 * OpenPacks. The tests tap named elements, then check the page now in Shown, the last recorded
 * alert, Game.InAppPurchases and the analytics events. Billing setup (Sell, Own, IsSupported,
 * saved Application properties) happens before OpenPacks so the page finds it as it opens.
 */
using Plugin.InAppBilling;
using Xamarin.Forms;
using Xunit;

namespace DrinkingGame.Tests
{
    public class PackTests : PhoneTest
    {
        [Fact]
        public void BasicPack_SelectingEnablesStartAndUnselectingDisablesIt()
        {
            // Start is disabled on arrival because no pack is selected yet.
            OpenPacks();
            Assert.False(Find<Button>("StartButton").IsEnabled);

            Tap("BasicSetFrame");
            Assert.True(Find<Button>("StartButton").IsEnabled);
            // A white background marks the selected frame.
            Assert.Equal(Color.White, Find<Frame>("BasicSetFrame").BackgroundColor);

            Tap("BasicSetFrame");
            Assert.False(Find<Button>("StartButton").IsEnabled);
            // Tapping the disabled Start button must leave the app on SetSelection.
            Tap("StartButton");
            Assert.IsType<SetSelection>(Shown);
        }

        [Fact]
        public void PackDetails_ShowAndClose()
        {
            OpenPacks();
            Tap("BasicSetButton");
            Assert.Equal("Basic Pack", TextOf("TitleLabel"));
            // The Basic pack's details hide Buy, unlike a locked pack's details.
            Assert.False(Find<Button>("BuyButton").IsVisible);
            Tap("CloseButton");
            Assert.False(Find<Frame>("DetailsFrame").IsVisible);

            Tap("SexySetButton");
            Assert.Equal("Sexy Pack", TextOf("TitleLabel"));
            // Tapping the dark backdrop closes the details just as CloseButton does.
            Tap("BlackFrame");
            Assert.False(Find<Frame>("DetailsFrame").IsVisible);
        }

        [Fact]
        public void LockedPack_ShowsDetailsWithBuyAndTheUnpaidStoreEndsNotPurchased()
        {
            OpenPacks();
            Tap("FiestaLocaFrame");
            Assert.Equal("¡Fiesta Loca!", TextOf("TitleLabel"));
            Assert.True(Find<Button>("BuyButton").IsVisible);

            // No Sell was set up, so the purchase fails: an Information alert, the pack stays
            // unowned, and both the details and the loading frames end hidden.
            Tap("BuyButton");
            Assert.Equal(("Information", "Pack was not purchased", "Ok"), LastAlert);
            Assert.False(Game.InAppPurchases[CardSet.FiestaLocaSet]);
            Assert.False(Find<Frame>("DetailsFrame").IsVisible);
            Assert.False(Find<Frame>("LoadingFrame").IsVisible);

            // Tapping a locked pack reopens its details instead of selecting it, so Start stays
            // disabled.
            Tap("FiestaLocaFrame");
            Assert.True(Find<Frame>("DetailsFrame").IsVisible);
            Assert.False(Find<Button>("StartButton").IsEnabled);
        }

        [Fact]
        public void Restore_WithNoPurchasesFindsNone()
        {
            OpenPacks();
            Tap("RestoreButton");

            // With nothing owned, restore reports an Error alert and unlocks nothing.
            Assert.Equal(("Error", "No purchases found to restore.", "Ok"), LastAlert);
            Assert.False(Game.InAppPurchases[CardSet.HotSet]);
        }

        [Fact]
        public void Buy_WhenTheStoreSells_UnlocksThePack()
        {
            // Sell must come before OpenPacks so the price label shows this store price. The Sexy
            // pack is tracked under CardSet.HotSet.
            CrossInAppBilling.Current.Sell(SexyId, "1,99 €");
            OpenPacks();
            Tap("SexySetFrame");
            Assert.Equal("1,99 €", TextOf("PriceLabel"));

            Tap("BuyButton");
            Assert.Equal(("Information", "The Sexy pack has been successfully purchased! Enjoy!", "Ok"), LastAlert);
            Assert.True(Game.InAppPurchases[CardSet.HotSet]);
            Tap("SexySetFrame");
            Assert.True(Find<Button>("StartButton").IsEnabled);
        }

        [Fact]
        public void Restore_WithOnePurchase_UnlocksThatPackOnly()
        {
            // Only the Fiesta Loca product is owned, so restore names that pack in a Pack alert
            // and HotSet stays false.
            CrossInAppBilling.Current.Own(FiestaLocaId);
            OpenPacks();
            Tap("RestoreButton");

            Assert.Equal(("Pack", "The Fiesta Loca Pack has been restored!", "Ok"), LastAlert);
            Assert.True(Game.InAppPurchases[CardSet.FiestaLocaSet]);
            Assert.False(Game.InAppPurchases[CardSet.HotSet]);
        }

        [Fact]
        public void NoBillingOnTheDevice_LoadsTheSavedPurchasesAndHidesTheLoading()
        {
            // With billing unsupported, purchases come from saved properties keyed by the CardSet
            // name, here "FiestaLocaSet".
            CrossInAppBilling.IsSupported = false;
            Application.Current.Properties[CardSet.FiestaLocaSet.ToString()] = true;
            OpenPacks();
            Assert.False(Find<Frame>("LoadingFrame").IsVisible);
            Assert.True(Game.InAppPurchases[CardSet.FiestaLocaSet]);

            // Buying without billing must not leave the loading frame up or unlock the pack.
            Tap("SexySetFrame", "BuyButton");
            Assert.False(Find<Frame>("LoadingFrame").IsVisible);
            Assert.False(Game.InAppPurchases[CardSet.HotSet]);
        }

        [Fact]
        public void Start_SendsStartedGameAndOpensTheGame()
        {
            // With 3 players, OpenPacks taps "+" once (i runs from 2 to 2). StartGame then selects
            // BasicSetFrame by default.
            StartGame(3);

            Assert.IsType<GameField>(Shown);
            // The game start must be the only analytics event, and selected_packs carries the
            // CardSet name.
            var (name, parameters) = Assert.Single(Analytics.Events);
            Assert.Equal("started_game", name);
            Assert.Equal(3, parameters["number_of_players"]);
            Assert.Equal("BasicSet", parameters["selected_packs"]);
        }
    }
}
