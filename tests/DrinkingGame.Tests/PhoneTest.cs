using System;
using System.Globalization;
using System.Linq;
using DrinkingGame.Droid;
using DrinkingGame.Utils;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrinkingGame.Tests
{
    // Starts the app as the phone does, in English unless a test says otherwise, and taps as a user taps.
    public abstract class PhoneTest
    {
        /// <summary>
        /// Store ids the test billing store answers for; tests stock or own them by these.
        /// </summary>
        protected const string FiestaLocaId = "com.talrenor.sipsup.fiestalocapack";
        protected const string SexyId = "com.talrenor.sipsup.sexypack";

        protected FirebaseAnalytics Analytics;

        /// <summary>
        /// xUnit builds a new instance per test, so every test starts from a fresh app.
        /// </summary>
        protected PhoneTest() => Start("en-US");

        // The pages' endless async void animations must not hold the test open: no test context tracks them.
        static void WithoutTestContext() => System.Threading.SynchronizationContext.SetSynchronizationContext(null);

        protected void Start(string culture)
        {
            WithoutTestContext();
            // Purchase flags and the drawn count are cleared here so nothing carries over from an
            // earlier test.
            Game.Reset();
            Game.DrawnCardsCount = 0;
            Game.InAppPurchases[CardSet.FiestaLocaSet] = false;
            Game.InAppPurchases[CardSet.HotSet] = false;
            // The culture is set before the app starts so its language is chosen from it.
            CultureInfo.CurrentUICulture = new CultureInfo(culture);
            MainActivity.Start();
            // The cast lets tests read the recorded events; it fails if another analytics service
            // is registered.
            Analytics = (FirebaseAnalytics)DependencyService.Get<IFirebaseAnalytics>();
        }

        protected static Page Shown => Phone.PageOnShow;

        protected static T Find<T>(string name) => Shown.FindByName<T>(name);

        protected static string TextOf(string name) => Find<Element>(name) is Button button ? button.Text : Find<Label>(name).Text;

        protected static void Tap(params string[] targets)
        {
            // Cleared again on every tap, because a tap can start new animations.
            WithoutTestContext();
            foreach (var target in targets)
                Assert.True(Phone.Tap(target), "nothing to tap named " + target);
        }

        protected static void Type(string text) => Assert.True(Phone.Type(text), "no entry on show");

        protected static System.Collections.Generic.IEnumerable<View> Visible() => Phone.Visible();

        // The phone's back button.
        protected static void Back() => Shown.Navigation.PopAsync(true);

        /// <summary>
        /// Moves the app's clock instead of sleeping, so timed steps run at once.
        /// </summary>
        protected static void Wait(double seconds) => Clock.Advance(TimeSpan.FromSeconds(seconds));

        protected static (string Title, string Message, string Cancel) LastAlert => Page.Alerts.Last();

        // Home → Play → close the news → players → Next: the pack selection.
        protected static void OpenPacks(int players = 2)
        {
            // The player page starts with two players; each "+" adds one, so counts below 3 add
            // none.
            Tap("PlayButton", "CloseButton");
            for (int i = 2; i < players; i++)
                Tap("+");
            Tap("StartButton");
        }

        protected static void StartGame(int players = 2, params string[] packFrames)
        {
            OpenPacks(players);
            // Without named frames only the Basic pack is selected.
            Tap(packFrames.Length == 0 ? new[] { "BasicSetFrame" } : packFrames);
            Tap("StartButton");
        }

        // Draws the first card of that type in the deck, as the draw button does.
        protected static Card Draw(CardType type)
        {
            // Moving the card to the front makes the draw button take it; fails if the deck holds
            // none of that type.
            var card = Game.Cards.First(c => c.Type == type);
            Game.Cards.Remove(card);
            Game.Cards.Insert(0, card);
            Tap("DrawButton");
            return card;
        }

        protected static void OpenCard(CardType type)
        {
            Draw(type);
            Tap("CardFrame");
        }
    }
}
