/*
 * Runs the main play screen of a card-drinking game. It builds a shuffled deck from the selected
 * card sets and draws one card per player turn. Each drawn card has its placeholders filled with
 * sip counts and player names, and special card types are handed to their own pages. All game
 * state lives in the static Game object: Cards is the undrawn deck, DrawnCards the discard pile,
 * and CurrentPlayer, Turn and Bonus track whose turn it is and how many extra sips a card adds.
 * Every turn runs DrawButtonClicked, then ValidateButtonClicked or, for special cards,
 * CardFrameTapped, and ends in NextPlayer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DrinkingGame.Utils;

namespace DrinkingGame
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GameField : ContentPage
    {
        /// <summary>
        /// Holders for the logo variants. InitGame gives each one a Source, and DrawCard copies one
        /// of those Sources into the on-screen logo according to the drawn card's emote. These
        /// Image objects are never placed in the layout themselves.
        /// </summary>
        Image LogoImageDefault, LogoImageAmazed, LogoImageLaughing, LogoImageSexy, LogoImageDrunk, LogoImageNewYear, LogoImageBattleRoyale;
        /// <summary>
        /// Analytics service resolved in the constructor. It tags this screen at construction and
        /// is used again in ReturnHomeButtonClicked to report the end of the game.
        /// </summary>
        IFirebaseAnalytics eventTracker;

        /// <summary>
        /// Builds the page in a fixed order: XAML controls first, then layout changes that depend
        /// on purchases, then InitGame. The order matters because every later step looks controls
        /// up by name, and those lookups only work once InitializeComponent has run.
        /// </summary>
        public GameField()
        {
            InitializeComponent();

            // The page draws its own menu button and overlay, so the navigation bar is hidden.
            // Pages pushed from CardFrameTapped return to this screen through the same navigation
            // stack.
            NavigationPage.SetHasNavigationBar(this, false);
            eventTracker = DependencyService.Get<IFirebaseAnalytics>();
            eventTracker.SetScreenName("GameFieldScreen", "GameField");

            // The draw button's requested height is 0.74933 of the page Height. Its requested
            // width is 1.4144 times the button's current Height.
            var DrawButton = this.FindByName<Image>("DrawButton");
            DrawButton.HeightRequest = Height * 0.74933;
            DrawButton.WidthRequest = DrawButton.Height * 1.4144;

            var CardFrame = this.FindByName<Frame>("CardFrame");
            var LogoImage = this.FindByName<FFImageLoading.Forms.CachedImage>("LogoImage");
            var ValidateButton = this.FindByName<Button>("ValidateButton");

            // Owning either paid set, FiestaLocaSet or HotSet, moves the draw button, card frame,
            // logo and validate button to new layout bounds, and no banner is shown. Without
            // either purchase, the layout from XAML is kept and a banner ad control fills
            // AdMobFrame.
            if (Game.InAppPurchases[CardSet.FiestaLocaSet] || Game.InAppPurchases[CardSet.HotSet])
            {
                // The first two rectangles use fractional values and the last two give the logo
                // and validate button fixed sizes of 100 by 148 and 150 by 50. How AbsoluteLayout
                // reads the fractions depends on the layout flags set on these controls in XAML.
                AbsoluteLayout.SetLayoutBounds(DrawButton, new Xamarin.Forms.Rectangle(0.95, 0.65, 0.6, 0.75));
                AbsoluteLayout.SetLayoutBounds(CardFrame, new Xamarin.Forms.Rectangle(0.95, 0.45, 0.6, 0.7));
                AbsoluteLayout.SetLayoutBounds(LogoImage, new Xamarin.Forms.Rectangle(0.1, 0.45, 100, 148));
                AbsoluteLayout.SetLayoutBounds(ValidateButton, new Xamarin.Forms.Rectangle(0.06, 0.9, 150, 50));
            }
            else
            {
                // The banner's ad unit id comes from AppConstants.BannerId. It only appears when
                // neither paid set has been bought.
                var myView = new CustomControls.AdMobControl.AdmobControl
                {
                    AdUnitId = AppConstants.BannerId,
                    BackgroundColor = Color.White
                };
                myView.BackgroundColor = Color.White;

                var AdMobFrame = this.FindByName<Frame>("AdMobFrame");
                AdMobFrame.Content = myView;
            }


            // Deck, first player and localized labels are prepared before the page is shown.
            // Drawing a card needs all three.
            InitGame();
        }

        /// <summary>
        /// These lifecycle hooks only defer to ContentPage. Nothing is refreshed on reappearance,
        /// so coming back from a pushed card page keeps the turn, player label and buttons exactly
        /// as ValidateButtonClicked left them.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        /// <summary>
        /// Starts a game on the shared Game state. The player order is shuffled, the deck is
        /// rebuilt, Turn restarts at 1 and the first player after the shuffle goes first. Bonus,
        /// DrawnCards and the players' own histories and sip totals are not touched here, so they
        /// keep whatever values Game held when this runs.
        /// </summary>
        public void InitGame()
        {
            // Shuffle Players List then Init Current Player (Random)
            Game.Players.Shuffle();
            // InitCardDeck reads Game.Players.Count to decide on battle royale cards, so it runs
            // after the player list is final and shuffled.
            InitCardDeck();
            Game.Turn = 1;
            // Reading index 0 requires at least one player. Most card handling in DrawCard also
            // expects at least two.
            Game.CurrentPlayer = Game.Players[0];

            var PlayerLabel = this.FindByName<Label>("PlayerLabel");
            // The label always shows the player whose turn it is. NextPlayer updates it after each
            // turn.
            PlayerLabel.Text = Game.CurrentPlayer.Name;

            var ValidateButton = this.FindByName<Button>("ValidateButton");
            var ReturnHomeButton = this.FindByName<Button>("ReturnHomeButton");
            var SuggestionButton = this.FindByName<Button>("SuggestionButton");
            var PrivacyPolicyButton = this.FindByName<Button>("PrivacyPolicyButton");
            var CancelMenuButton = this.FindByName<Button>("CancelMenuButton");

            // Game.Language picks the menu and button labels: "fr" and "es" get their own text,
            // and any other value falls back to English. The deck builders look up card texts with
            // the same language code.
            switch (Game.Language)
            {
                case "fr":
                    ValidateButton.Text = "Valider";
                    ReturnHomeButton.Text = "Retour à l'accueil";
                    SuggestionButton.Text = "Suggérer une idée";
                    PrivacyPolicyButton.Text = "Politique de confidentialité";
                    // Font size is set only in the French and Spanish branches. The English branch
                    // keeps the size from XAML.
                    PrivacyPolicyButton.FontSize = 14;
                    CancelMenuButton.Text = "Annuler";
                    break;
                case "es":
                    ValidateButton.Text = "Validar";
                    ReturnHomeButton.Text = "Volver al inicio";
                    SuggestionButton.Text = "Sugerir una idea";
                    PrivacyPolicyButton.Text = "Política de privacidad";
                    PrivacyPolicyButton.FontSize = 16;
                    CancelMenuButton.Text = "Cancelar";
                    break;
                default:
                    ValidateButton.Text = "Validate";
                    ReturnHomeButton.Text = "Homepage";
                    SuggestionButton.Text = "Suggest an idea";
                    PrivacyPolicyButton.Text = "Privacy policy";
                    CancelMenuButton.Text = "Cancel";
                    break;
            }

            // Fresh Image objects are created on every InitGame call. Only their Source values are
            // used later, when DrawCard swaps the logo.
            LogoImageDefault = new Image();
            LogoImageAmazed = new Image();
            LogoImageLaughing = new Image();
            LogoImageSexy = new Image();
            LogoImageDrunk = new Image();
            LogoImageNewYear = new Image();
            LogoImageBattleRoyale = new Image();
            LogoImageDefault.Source = "logo_ingame.png";
            LogoImageAmazed.Source = "logoamazed_ingame.png";
            LogoImageLaughing.Source = "logolaughing_ingame.png";
            LogoImageSexy.Source = "logosexy_ingame.png";
            LogoImageDrunk.Source = "logodrunk_ingame.png";
            LogoImageNewYear.Source = "logonewyear_ingame.png";
            LogoImageBattleRoyale.Source = "logobattleroyale_ingame.png";
        }

        // Init Card deck depending on chosen sets
        void InitCardDeck()
        {
            // Each selected set appends its cards to one list, in the order BasicSet,
            // FiestaLocaSet, HotSet. The single shuffle at the end mixes them, so the order of the
            // Add calls never shows in play. If Game.Sets contains none of the three, the list
            // stays empty.
            var cardDeck = new List<Card>();

            if (Game.Sets.Contains(CardSet.BasicSet))
            {
                // The FiestaLocaSet and HotSet builders check Game.Sets for BasicSet themselves.
                // Many of their cards are added only when this call does not happen.
                AddBasicSetCards(cardDeck);
            }

            if (Game.Sets.Contains(CardSet.FiestaLocaSet))
            {
                AddFiestaLocaSetCards(cardDeck);
            }

            if (Game.Sets.Contains(CardSet.HotSet))
            {
                AddSexySetCards(cardDeck);
            }

            // Shuffle is the extension method from DrinkingGame.Utils. It is applied to the whole
            // combined deck.
            cardDeck.Shuffle();
            // The assignment replaces any previous deck completely. DrawnCards is left as it is.
            Game.Cards = cardDeck;
        }

        /// <summary>
        /// Appends the BasicSet cards, with a random number of copies per card. After the set, the
        /// Card arguments are points, sips, target player, intensity and emote, the same order
        /// DrawCard uses when it copies a card. An intensity above 1 keeps a card from being drawn
        /// during turns 1 to 4. Titles and texts come from CardTexts.BasicSet, keyed by card number
        /// and then by Game.Language.
        /// </summary>
        void AddBasicSetCards(List<Card> cardDeck)
        {
            // One Random serves every count in this method. Random.Next(a, b) excludes b, so
            // Next(8, 13) returns 8 to 12.
            var rnd = new Random();

            // Adds 8 to 12 give-sip cards. Their stored Sips is 0 because DrawCard picks 1 to 3
            // when the card is drawn.
            int drinkingCount = rnd.Next(8, 13);
            for (int index = 0; index < drinkingCount; index++)
            {
                cardDeck.Add(new Card(1, CardType.GiveSipCard, CardTexts.BasicSet[1][Game.Language].Title, CardTexts.BasicSet[1][Game.Language].Text, CardSet.BasicSet, 0, 0, 0, 0, CardEmote.Basic));
            }

            // Adds 8 to 12 take-sip cards. Their sips are also chosen at draw time, and the drunk
            // emote changes the logo.
            int takingCount = rnd.Next(8, 13);
            for (int index = 0; index < takingCount; index++)
            {
                cardDeck.Add(new Card(2, CardType.TakeSipCard, CardTexts.BasicSet[2][Game.Language].Title, CardTexts.BasicSet[2][Game.Language].Text, CardSet.BasicSet, 0, 0, 0, 0, CardEmote.Drunk));
            }

            // Dare cards 1001 to 1018 each get one or two copies. The loop bound is a fresh
            // Next(1, 3) on every pass, which returns 1 or 2, so index 0 always passes and index 2
            // never does.
            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                // Sips 2 and intensity 2: the drawer takes 2 plus the current Bonus, and the card
                // cannot be drawn before turn 5.
                cardDeck.Add(new Card(1001, CardType.DareCard, CardTexts.BasicSet[1001][Game.Language].Title, CardTexts.BasicSet[1001][Game.Language].Text, CardSet.BasicSet, 0, 2, 0, 2, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                // Sips 1 and intensity 1, so this dare can be drawn from the very first turn.
                cardDeck.Add(new Card(1002, CardType.DareCard, CardTexts.BasicSet[1002][Game.Language].Title, CardTexts.BasicSet[1002][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(1003, CardType.DareCard, CardTexts.BasicSet[1003][Game.Language].Title, CardTexts.BasicSet[1003][Game.Language].Text, CardSet.BasicSet, 0, 2, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(1004, CardType.DareCard, CardTexts.BasicSet[1004][Game.Language].Title, CardTexts.BasicSet[1004][Game.Language].Text, CardSet.BasicSet, 0, 2, 0, 2, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(1005, CardType.DareCard, CardTexts.BasicSet[1005][Game.Language].Title, CardTexts.BasicSet[1005][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(1006, CardType.DareCard, CardTexts.BasicSet[1006][Game.Language].Title, CardTexts.BasicSet[1006][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(1007, CardType.DareCard, CardTexts.BasicSet[1007][Game.Language].Title, CardTexts.BasicSet[1007][Game.Language].Text, CardSet.BasicSet, 0, 2, 0, 2, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                // Dares 1008 to 1010 use the laughing emote, which shows the laughing logo when
                // they are drawn.
                cardDeck.Add(new Card(1008, CardType.DareCard, CardTexts.BasicSet[1008][Game.Language].Title, CardTexts.BasicSet[1008][Game.Language].Text, CardSet.BasicSet, 0, 2, 0, 2, CardEmote.Laughing));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(1009, CardType.DareCard, CardTexts.BasicSet[1009][Game.Language].Title, CardTexts.BasicSet[1009][Game.Language].Text, CardSet.BasicSet, 0, 2, 0, 2, CardEmote.Laughing));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(1010, CardType.DareCard, CardTexts.BasicSet[1010][Game.Language].Title, CardTexts.BasicSet[1010][Game.Language].Text, CardSet.BasicSet, 0, 2, 0, 2, CardEmote.Laughing));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                // Sips 2 with intensity 1: a two-sip dare that is still allowed in the early
                // turns.
                cardDeck.Add(new Card(1011, CardType.DareCard, CardTexts.BasicSet[1011][Game.Language].Title, CardTexts.BasicSet[1011][Game.Language].Text, CardSet.BasicSet, 0, 2, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(1012, CardType.DareCard, CardTexts.BasicSet[1012][Game.Language].Title, CardTexts.BasicSet[1012][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(1013, CardType.DareCard, CardTexts.BasicSet[1013][Game.Language].Title, CardTexts.BasicSet[1013][Game.Language].Text, CardSet.BasicSet, 0, 2, 0, 2, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(1014, CardType.DareCard, CardTexts.BasicSet[1014][Game.Language].Title, CardTexts.BasicSet[1014][Game.Language].Text, CardSet.BasicSet, 0, 2, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(1015, CardType.DareCard, CardTexts.BasicSet[1015][Game.Language].Title, CardTexts.BasicSet[1015][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Laughing));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                // The amazed emote, here and on 1018, selects the amazed logo in DrawCard.
                cardDeck.Add(new Card(1016, CardType.DareCard, CardTexts.BasicSet[1016][Game.Language].Title, CardTexts.BasicSet[1016][Game.Language].Text, CardSet.BasicSet, 0, 2, 0, 2, CardEmote.Amazed));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(1017, CardType.DareCard, CardTexts.BasicSet[1017][Game.Language].Title, CardTexts.BasicSet[1017][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(1018, CardType.DareCard, CardTexts.BasicSet[1018][Game.Language].Title, CardTexts.BasicSet[1018][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Amazed));
            }

            // From here the count is fixed once in the loop header. Next(1, 6) gives 1 to 5 copies
            // and Next(1, 4) gives 1 to 3.
            for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
            {
                // Rule cards add nothing to the drawer's total in DrawCard. Their Sips value only
                // fills the '@' placeholder in the text.
                cardDeck.Add(new Card(2001, CardType.RuleCard, CardTexts.BasicSet[2001][Game.Language].Title, CardTexts.BasicSet[2001][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(2002, CardType.RuleCard, CardTexts.BasicSet[2002][Game.Language].Title, CardTexts.BasicSet[2002][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
            {
                cardDeck.Add(new Card(2003, CardType.RuleCard, CardTexts.BasicSet[2003][Game.Language].Title, CardTexts.BasicSet[2003][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
            {
                cardDeck.Add(new Card(2004, CardType.RuleCard, CardTexts.BasicSet[2004][Game.Language].Title, CardTexts.BasicSet[2004][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                // Rule cards 2005 and 2006 carry the drunk emote, so the logo changes when they
                // are drawn.
                cardDeck.Add(new Card(2005, CardType.RuleCard, CardTexts.BasicSet[2005][Game.Language].Title, CardTexts.BasicSet[2005][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Drunk));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(2006, CardType.RuleCard, CardTexts.BasicSet[2006][Game.Language].Title, CardTexts.BasicSet[2006][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Drunk));
            }

            for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
            {
                cardDeck.Add(new Card(2007, CardType.RuleCard, CardTexts.BasicSet[2007][Game.Language].Title, CardTexts.BasicSet[2007][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(2008, CardType.RuleCard, CardTexts.BasicSet[2008][Game.Language].Title, CardTexts.BasicSet[2008][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(2009, CardType.RuleCard, CardTexts.BasicSet[2009][Game.Language].Title, CardTexts.BasicSet[2009][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(2010, CardType.RuleCard, CardTexts.BasicSet[2010][Game.Language].Title, CardTexts.BasicSet[2010][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(2011, CardType.RuleCard, CardTexts.BasicSet[2011][Game.Language].Title, CardTexts.BasicSet[2011][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Amazed));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(2012, CardType.RuleCard, CardTexts.BasicSet[2012][Game.Language].Title, CardTexts.BasicSet[2012][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
            {
                cardDeck.Add(new Card(2013, CardType.RuleCard, CardTexts.BasicSet[2013][Game.Language].Title, CardTexts.BasicSet[2013][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Amazed));
            }

            // The bound is again a fresh draw on each pass, so card 2014 gets one or two copies.
            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(2014, CardType.RuleCard, CardTexts.BasicSet[2014][Game.Language].Title, CardTexts.BasicSet[2014][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Drunk));
            }

            // Next(1, 2) always returns 1, so card 2015 gets exactly one copy. Every later Next(1,
            // 2) loop behaves the same way.
            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(2015, CardType.RuleCard, CardTexts.BasicSet[2015][Game.Language].Title, CardTexts.BasicSet[2015][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Laughing));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(2016, CardType.RuleCard, CardTexts.BasicSet[2016][Game.Language].Title, CardTexts.BasicSet[2016][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(2017, CardType.RuleCard, CardTexts.BasicSet[2017][Game.Language].Title, CardTexts.BasicSet[2017][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(2018, CardType.RuleCard, CardTexts.BasicSet[2018][Game.Language].Title, CardTexts.BasicSet[2018][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            // Event cards 3001 to 3004 have sips 1 and intensity 0. Card 3001 gets 1 to 5 copies
            // and each of the next three gets 1 to 3.
            for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
            {
                cardDeck.Add(new Card(3001, CardType.EventCard, CardTexts.BasicSet[3001][Game.Language].Title, CardTexts.BasicSet[3001][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 0, CardEmote.Amazed));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(3002, CardType.EventCard, CardTexts.BasicSet[3002][Game.Language].Title, CardTexts.BasicSet[3002][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 0, CardEmote.Amazed));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(3003, CardType.EventCard, CardTexts.BasicSet[3003][Game.Language].Title, CardTexts.BasicSet[3003][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 0, CardEmote.Amazed));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(3004, CardType.EventCard, CardTexts.BasicSet[3004][Game.Language].Title, CardTexts.BasicSet[3004][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 0, CardEmote.Amazed));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                // Events 3005 to 3011 get exactly one copy each and are allowed from the first
                // turn.
                cardDeck.Add(new Card(3005, CardType.EventCard, CardTexts.BasicSet[3005][Game.Language].Title, CardTexts.BasicSet[3005][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(3006, CardType.EventCard, CardTexts.BasicSet[3006][Game.Language].Title, CardTexts.BasicSet[3006][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(3007, CardType.EventCard, CardTexts.BasicSet[3007][Game.Language].Title, CardTexts.BasicSet[3007][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Drunk));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(3008, CardType.EventCard, CardTexts.BasicSet[3008][Game.Language].Title, CardTexts.BasicSet[3008][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Laughing));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(3009, CardType.EventCard, CardTexts.BasicSet[3009][Game.Language].Title, CardTexts.BasicSet[3009][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(3010, CardType.EventCard, CardTexts.BasicSet[3010][Game.Language].Title, CardTexts.BasicSet[3010][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(3011, CardType.EventCard, CardTexts.BasicSet[3011][Game.Language].Title, CardTexts.BasicSet[3011][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                // Event 3012 has intensity 2 and is held back until turn 5. It and 3013 get one or
                // two copies.
                cardDeck.Add(new Card(3012, CardType.EventCard, CardTexts.BasicSet[3012][Game.Language].Title, CardTexts.BasicSet[3012][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 2, CardEmote.Drunk));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(3013, CardType.EventCard, CardTexts.BasicSet[3013][Game.Language].Title, CardTexts.BasicSet[3013][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.Laughing));
            }

            // New Year
            if (DateTime.Now.Day == 1 && DateTime.Now.Month == 1)
            {
                // This runs only when the local date from DateTime.Now is day 1 of month 1. It
                // then adds 4 to 7 copies of card 3014. Their NewYear emote gives them a dark
                // frame, coloured text and their own logo in DrawCard.
                for (int index = 0, count = rnd.Next(4, 8); index < count; index++)
                {
                    cardDeck.Add(new Card(3014, CardType.EventCard, CardTexts.BasicSet[3014][Game.Language].Title, CardTexts.BasicSet[3014][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 1, CardEmote.NewYear));
                }
            }

            // Adds 2 to 5 friend cards. DrawCard puts a randomly chosen player's name in front of
            // their text.
            for (int index = 0, count = rnd.Next(2, 6); index < count; index++)
            {
                cardDeck.Add(new Card(4001, CardType.FriendCard, CardTexts.BasicSet[4001][Game.Language].Title, CardTexts.BasicSet[4001][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 0, CardEmote.Laughing));
            }

            // Adds 5 to 9 battle cards. Drawing one leaves the validate button off until the card
            // is tapped, which opens the Battle page.
            for (int index = 0, count = rnd.Next(5, 10); index < count; index++)
            {
                cardDeck.Add(new Card(5001, CardType.BattleCard, CardTexts.BasicSet[5001][Game.Language].Title, CardTexts.BasicSet[5001][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 0, CardEmote.Amazed));
            }

            // Adds 4 to 7 friend box cards. CardFrameTapped picks the two names passed to
            // FriendBoxPage.
            for (int index = 0, count = rnd.Next(4, 8); index < count; index++)
            {
                cardDeck.Add(new Card(5003, CardType.FriendBoxCard, CardTexts.BasicSet[5003][Game.Language].Title, CardTexts.BasicSet[5003][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 0, CardEmote.Amazed));
            }

            // Adds 4 to 6 mystery box drink cards. DrawCard leaves their text unchanged, and a tap
            // opens MysteryBoxPage.
            for (int index = 0, count = rnd.Next(4, 7); index < count; index++)
            {
                cardDeck.Add(new Card(5004, CardType.MysteryBoxDrinkCard, CardTexts.BasicSet[5004][Game.Language].Title, CardTexts.BasicSet[5004][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 0, CardEmote.Amazed));
            }

            // Adds 5 to 9 russian roulette cards, each opening RussianRoulettePage when tapped.
            for (int index = 0, count = rnd.Next(5, 10); index < count; index++)
            {
                cardDeck.Add(new Card(5005, CardType.RussianRouletteCard, CardTexts.BasicSet[5005][Game.Language].Title, CardTexts.BasicSet[5005][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 0, CardEmote.Amazed));
            }

            // A battle royale card needs three players other than the drawer, all different, as
            // DrawCard picks them. These cards are therefore added only when there are at least
            // four players.
            if (Game.Players.Count >= 4)
            {
                for (int index = 0, count = rnd.Next(5, 10); index < count; index++)
                {
                    cardDeck.Add(new Card(5006, CardType.BattleRoyaleCard, CardTexts.BasicSet[5006][Game.Language].Title, CardTexts.BasicSet[5006][Game.Language].Text, CardSet.BasicSet, 0, 1, 0, 0, CardEmote.BattleRoyale));
                }
            }

        }

        /// <summary>
        /// Appends the FiestaLocaSet cards. Cards inside a BasicSet check are added only when
        /// BasicSet is not selected. They include the mystery box drink, russian roulette and
        /// battle royale types that BasicSet otherwise supplies. All other cards here are added
        /// whenever this set is chosen.
        /// </summary>
        void AddFiestaLocaSetCards(List<Card> cardDeck)
        {
            var rnd = new Random();

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                // Without BasicSet, cards 10001 and 10002 each get 5 to 9 copies.
                for (int index = 0, count = rnd.Next(5, 10); index < count; index++)
                {
                    cardDeck.Add(new Card(10001, CardType.DareCard, CardTexts.FiestaLocaSet[10001][Game.Language].Title, CardTexts.FiestaLocaSet[10001][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(5, 10); index < count; index++)
                {
                    cardDeck.Add(new Card(10002, CardType.DareCard, CardTexts.FiestaLocaSet[10002][Game.Language].Title, CardTexts.FiestaLocaSet[10002][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Drunk));
                }
            }

            // Dares 11001 to 11004 get one or two copies each, because the bound is redrawn as 1
            // or 2 on every pass.
            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(11001, CardType.DareCard, CardTexts.FiestaLocaSet[11001][Game.Language].Title, CardTexts.FiestaLocaSet[11001][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Laughing));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                // Sips 2 at intensity 1, so this dare can be drawn in the first turns.
                cardDeck.Add(new Card(11002, CardType.DareCard, CardTexts.FiestaLocaSet[11002][Game.Language].Title, CardTexts.FiestaLocaSet[11002][Game.Language].Text, CardSet.FiestaLocaSet, 0, 2, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(11003, CardType.DareCard, CardTexts.FiestaLocaSet[11003][Game.Language].Title, CardTexts.FiestaLocaSet[11003][Game.Language].Text, CardSet.FiestaLocaSet, 0, 2, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(11004, CardType.DareCard, CardTexts.FiestaLocaSet[11004][Game.Language].Title, CardTexts.FiestaLocaSet[11004][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Laughing));
            }

            // The bound is fixed once here, so card 11005 gets 1 to 4 copies.
            for (int index = 0, count = rnd.Next(1, 5); index < count; index++)
            {
                cardDeck.Add(new Card(11005, CardType.DareCard, CardTexts.FiestaLocaSet[11005][Game.Language].Title, CardTexts.FiestaLocaSet[11005][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            // Rule cards 12001 to 12006 exist only without BasicSet. Each gets 1 to 5 copies,
            // except 12004 and 12005, which get 1 to 3.
            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
                {
                    cardDeck.Add(new Card(12001, CardType.RuleCard, CardTexts.FiestaLocaSet[12001][Game.Language].Title, CardTexts.FiestaLocaSet[12001][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
                {
                    cardDeck.Add(new Card(12002, CardType.RuleCard, CardTexts.FiestaLocaSet[12002][Game.Language].Title, CardTexts.FiestaLocaSet[12002][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
                {
                    cardDeck.Add(new Card(12003, CardType.RuleCard, CardTexts.FiestaLocaSet[12003][Game.Language].Title, CardTexts.FiestaLocaSet[12003][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
                {
                    cardDeck.Add(new Card(12004, CardType.RuleCard, CardTexts.FiestaLocaSet[12004][Game.Language].Title, CardTexts.FiestaLocaSet[12004][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Drunk));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
                {
                    cardDeck.Add(new Card(12005, CardType.RuleCard, CardTexts.FiestaLocaSet[12005][Game.Language].Title, CardTexts.FiestaLocaSet[12005][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Drunk));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
                {
                    cardDeck.Add(new Card(12006, CardType.RuleCard, CardTexts.FiestaLocaSet[12006][Game.Language].Title, CardTexts.FiestaLocaSet[12006][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            // Events with a Next(1, 2) bound get exactly one copy. Events 13003 and 13013 use
            // Next(1, 3) and get one or two.
            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(13001, CardType.EventCard, CardTexts.FiestaLocaSet[13001][Game.Language].Title, CardTexts.FiestaLocaSet[13001][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(13002, CardType.EventCard, CardTexts.FiestaLocaSet[13002][Game.Language].Title, CardTexts.FiestaLocaSet[13002][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Amazed));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(13003, CardType.EventCard, CardTexts.FiestaLocaSet[13003][Game.Language].Title, CardTexts.FiestaLocaSet[13003][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Laughing));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(13004, CardType.EventCard, CardTexts.FiestaLocaSet[13004][Game.Language].Title, CardTexts.FiestaLocaSet[13004][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(13005, CardType.EventCard, CardTexts.FiestaLocaSet[13005][Game.Language].Title, CardTexts.FiestaLocaSet[13005][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            // Events 13006 to 13009 are added only without BasicSet. Cards 13006 and 13007 get one
            // copy each, and 13008 and 13009 get 1 to 3.
            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0; index < rnd.Next(1, 2); index++)
                {
                    cardDeck.Add(new Card(13006, CardType.EventCard, CardTexts.FiestaLocaSet[13006][Game.Language].Title, CardTexts.FiestaLocaSet[13006][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Drunk));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0; index < rnd.Next(1, 2); index++)
                {
                    cardDeck.Add(new Card(13007, CardType.EventCard, CardTexts.FiestaLocaSet[13007][Game.Language].Title, CardTexts.FiestaLocaSet[13007][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Laughing));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
                {
                    cardDeck.Add(new Card(13008, CardType.EventCard, CardTexts.FiestaLocaSet[13008][Game.Language].Title, CardTexts.FiestaLocaSet[13008][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
                {
                    cardDeck.Add(new Card(13009, CardType.EventCard, CardTexts.FiestaLocaSet[13009][Game.Language].Title, CardTexts.FiestaLocaSet[13009][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                // Sips 2 but intensity 1, so this event is allowed in the early turns.
                cardDeck.Add(new Card(13010, CardType.EventCard, CardTexts.FiestaLocaSet[13010][Game.Language].Title, CardTexts.FiestaLocaSet[13010][Game.Language].Text, CardSet.FiestaLocaSet, 0, 2, 0, 1, CardEmote.Amazed));
            }

            for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
            {
                // Adds 1 to 5 copies of event 13011.
                cardDeck.Add(new Card(13011, CardType.EventCard, CardTexts.FiestaLocaSet[13011][Game.Language].Title, CardTexts.FiestaLocaSet[13011][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(13012, CardType.EventCard, CardTexts.FiestaLocaSet[13012][Game.Language].Title, CardTexts.FiestaLocaSet[13012][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Laughing));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(13013, CardType.EventCard, CardTexts.FiestaLocaSet[13013][Game.Language].Title, CardTexts.FiestaLocaSet[13013][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Drunk));
            }

            // Exactly one cursed card goes into each deck that includes this set. DrawCard fills
            // its '@' with a fresh 1 to 3 that ignores Bonus and adds nothing to any player's
            // total.
            var cursedCardCount = 1;

            for (int index = 0; index < cursedCardCount; index++)
            {
                cardDeck.Add(new Card(13014, CardType.CursedCard, CardTexts.FiestaLocaSet[13014][Game.Language].Title, CardTexts.FiestaLocaSet[13014][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Amazed));
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                // Without BasicSet, adds 4 to 6 mystery box drink cards of the same type as
                // BasicSet card 5004.
                for (int index = 0, count = rnd.Next(4, 7); index < count; index++)
                {
                    cardDeck.Add(new Card(15001, CardType.MysteryBoxDrinkCard, CardTexts.FiestaLocaSet[15001][Game.Language].Title, CardTexts.FiestaLocaSet[15001][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Amazed));
                }
            }

            // Adds 4 to 7 speed test cards in every case. This set is the only one that adds this
            // type, and each card opens SpeedTest when tapped.
            for (int index = 0, count = rnd.Next(4, 8); index < count; index++)
            {
                cardDeck.Add(new Card(15002, CardType.SpeedTestCard, CardTexts.FiestaLocaSet[15002][Game.Language].Title, CardTexts.FiestaLocaSet[15002][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Amazed));
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                // Without BasicSet, adds 5 to 9 russian roulette cards.
                for (int index = 0, count = rnd.Next(5, 10); index < count; index++)
                {
                    cardDeck.Add(new Card(15003, CardType.RussianRouletteCard, CardTexts.FiestaLocaSet[15003][Game.Language].Title, CardTexts.FiestaLocaSet[15003][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.Amazed));
                }
            }

            // Battle royale cards need both conditions: no BasicSet and at least four players. The
            // player count is needed for the distinct-player draw in DrawCard.
            if(!Game.Sets.Contains(CardSet.BasicSet) && Game.Players.Count >= 4)
            {
                for (int index = 0, count = rnd.Next(5, 10); index < count; index++)
                {
                    cardDeck.Add(new Card(15004, CardType.BattleRoyaleCard, CardTexts.FiestaLocaSet[15004][Game.Language].Title, CardTexts.FiestaLocaSet[15004][Game.Language].Text, CardSet.FiestaLocaSet, 0, 1, 0, 1, CardEmote.BattleRoyale));
                }
            }
        }

        /// <summary>
        /// Appends the HotSet cards, labelled CardSet.HotSet, with texts from CardTexts.SexySet. As
        /// in the FiestaLocaSet builder, cards inside a BasicSet check are added only when BasicSet
        /// is not selected.
        /// </summary>
        void AddSexySetCards(List<Card> cardDeck)
        {
            var rnd = new Random();

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                // Without BasicSet, cards 20001 and 20002 each get 5 to 9 copies.
                for (int index = 0, count = rnd.Next(5, 10); index < count; index++)
                {
                    cardDeck.Add(new Card(20001, CardType.DareCard, CardTexts.SexySet[20001][Game.Language].Title, CardTexts.SexySet[20001][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(5, 10); index < count; index++)
                {
                    cardDeck.Add(new Card(20002, CardType.DareCard, CardTexts.SexySet[20002][Game.Language].Title, CardTexts.SexySet[20002][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Drunk));
                }
            }

            // Dares with a Next(1, 3) bound drawn on each pass get one or two copies. Of these,
            // 21003, 21006, 21007 and 21009 are added only without BasicSet.
            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(21001, CardType.DareCard, CardTexts.SexySet[21001][Game.Language].Title, CardTexts.SexySet[21001][Game.Language].Text, CardSet.HotSet, 0, 2, 0, 1, CardEmote.Laughing));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                // The sexy emote shows its own logo in DrawCard. The card has sips 2 at intensity
                // 1.
                cardDeck.Add(new Card(21002, CardType.DareCard, CardTexts.SexySet[21002][Game.Language].Title, CardTexts.SexySet[21002][Game.Language].Text, CardSet.HotSet, 0, 2, 0, 1, CardEmote.Sexy));
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0; index < rnd.Next(1, 3); index++)
                {
                    cardDeck.Add(new Card(21003, CardType.DareCard, CardTexts.SexySet[21003][Game.Language].Title, CardTexts.SexySet[21003][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Laughing));
                }
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(21004, CardType.DareCard, CardTexts.SexySet[21004][Game.Language].Title, CardTexts.SexySet[21004][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(21005, CardType.DareCard, CardTexts.SexySet[21005][Game.Language].Title, CardTexts.SexySet[21005][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0; index < rnd.Next(1, 3); index++)
                {
                    cardDeck.Add(new Card(21006, CardType.DareCard, CardTexts.SexySet[21006][Game.Language].Title, CardTexts.SexySet[21006][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Sexy));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0; index < rnd.Next(1, 3); index++)
                {
                    cardDeck.Add(new Card(21007, CardType.DareCard, CardTexts.SexySet[21007][Game.Language].Title, CardTexts.SexySet[21007][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(21008, CardType.DareCard, CardTexts.SexySet[21008][Game.Language].Title, CardTexts.SexySet[21008][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0; index < rnd.Next(1, 3); index++)
                {
                    cardDeck.Add(new Card(21009, CardType.DareCard, CardTexts.SexySet[21009][Game.Language].Title, CardTexts.SexySet[21009][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(21010, CardType.DareCard, CardTexts.SexySet[21010][Game.Language].Title, CardTexts.SexySet[21010][Game.Language].Text, CardSet.HotSet, 0, 2, 0, 1, CardEmote.Sexy));
            }

            for (int index = 0; index < rnd.Next(1, 3); index++)
            {
                cardDeck.Add(new Card(21011, CardType.DareCard, CardTexts.SexySet[21011][Game.Language].Title, CardTexts.SexySet[21011][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Laughing));
            }

            // Rule cards 22001 to 22006 are added only without BasicSet. Each gets 1 to 5 copies,
            // except 22004 and 22005, which get 1 to 3.
            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
                {
                    cardDeck.Add(new Card(22001, CardType.RuleCard, CardTexts.SexySet[22001][Game.Language].Title, CardTexts.SexySet[22001][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
                {
                    cardDeck.Add(new Card(22002, CardType.RuleCard, CardTexts.SexySet[22002][Game.Language].Title, CardTexts.SexySet[22002][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
                {
                    cardDeck.Add(new Card(22003, CardType.RuleCard, CardTexts.SexySet[22003][Game.Language].Title, CardTexts.SexySet[22003][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
                {
                    cardDeck.Add(new Card(22004, CardType.RuleCard, CardTexts.SexySet[22004][Game.Language].Title, CardTexts.SexySet[22004][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Drunk));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
                {
                    cardDeck.Add(new Card(22005, CardType.RuleCard, CardTexts.SexySet[22005][Game.Language].Title, CardTexts.SexySet[22005][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Drunk));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 6); index < count; index++)
                {
                    cardDeck.Add(new Card(22006, CardType.RuleCard, CardTexts.SexySet[22006][Game.Language].Title, CardTexts.SexySet[22006][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            // Single-copy events. Of these, 23002, 23003 and 23009 appear only without BasicSet.
            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(23001, CardType.EventCard, CardTexts.SexySet[23001][Game.Language].Title, CardTexts.SexySet[23001][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Amazed));
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0; index < rnd.Next(1, 2); index++)
                {
                    cardDeck.Add(new Card(23002, CardType.EventCard, CardTexts.SexySet[23002][Game.Language].Title, CardTexts.SexySet[23002][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Drunk));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0; index < rnd.Next(1, 2); index++)
                {
                    cardDeck.Add(new Card(23003, CardType.EventCard, CardTexts.SexySet[23003][Game.Language].Title, CardTexts.SexySet[23003][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Laughing));
                }
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                // Adds 1 to 3 copies of event 23004, which has sips 2.
                cardDeck.Add(new Card(23004, CardType.EventCard, CardTexts.SexySet[23004][Game.Language].Title, CardTexts.SexySet[23004][Game.Language].Text, CardSet.HotSet, 0, 2, 0, 1, CardEmote.Sexy));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(23005, CardType.EventCard, CardTexts.SexySet[23005][Game.Language].Title, CardTexts.SexySet[23005][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Laughing));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(23006, CardType.EventCard, CardTexts.SexySet[23006][Game.Language].Title, CardTexts.SexySet[23006][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Amazed));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(23007, CardType.EventCard, CardTexts.SexySet[23007][Game.Language].Title, CardTexts.SexySet[23007][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(23008, CardType.EventCard, CardTexts.SexySet[23008][Game.Language].Title, CardTexts.SexySet[23008][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Laughing));
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0; index < rnd.Next(1, 2); index++)
                {
                    cardDeck.Add(new Card(23009, CardType.EventCard, CardTexts.SexySet[23009][Game.Language].Title, CardTexts.SexySet[23009][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Basic));
                }
            }

            for (int index = 0; index < rnd.Next(1, 2); index++)
            {
                cardDeck.Add(new Card(23010, CardType.EventCard, CardTexts.SexySet[23010][Game.Language].Title, CardTexts.SexySet[23010][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Basic));
            }

            // Events 23011 and 23012 appear only without BasicSet, with 1 to 3 copies each.
            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
                {
                    cardDeck.Add(new Card(23011, CardType.EventCard, CardTexts.SexySet[23011][Game.Language].Title, CardTexts.SexySet[23011][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Amazed));
                }
            }

            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
                {
                    cardDeck.Add(new Card(23012, CardType.EventCard, CardTexts.SexySet[23012][Game.Language].Title, CardTexts.SexySet[23012][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Amazed));
                }
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                // Events 23013 and 23014 have intensity 2, so neither can be drawn before turn 5.
                // Card 23014 gets 3 to 8 copies and 23015 gets 1 to 3.
                cardDeck.Add(new Card(23013, CardType.EventCard, CardTexts.SexySet[23013][Game.Language].Title, CardTexts.SexySet[23013][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 2, CardEmote.Sexy));
            }

            for (int index = 0, count = rnd.Next(3, 9); index < count; index++)
            {
                cardDeck.Add(new Card(23014, CardType.EventCard, CardTexts.SexySet[23014][Game.Language].Title, CardTexts.SexySet[23014][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 2, CardEmote.Sexy));
            }

            for (int index = 0, count = rnd.Next(1, 4); index < count; index++)
            {
                cardDeck.Add(new Card(23015, CardType.EventCard, CardTexts.SexySet[23015][Game.Language].Title, CardTexts.SexySet[23015][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Sexy));
            }

            // Adds 2 to 5 mystery box sexy cards in every case. DrawCard puts the drawer's name
            // and a second player's name into their text.
            for (int index = 0, count = rnd.Next(2, 6); index < count; index++)
            {
                cardDeck.Add(new Card(25001, CardType.MysteryBoxSexyCard, CardTexts.SexySet[25001][Game.Language].Title, CardTexts.SexySet[25001][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Sexy));
            }

            // Without BasicSet, adds 5 to 9 copies of russian roulette card 25002.
            if(!Game.Sets.Contains(CardSet.BasicSet))
            {
                for (int index = 0, count = rnd.Next(5, 10); index < count; index++)
                {
                    cardDeck.Add(new Card(25002, CardType.RussianRouletteCard, CardTexts.SexySet[25002][Game.Language].Title, CardTexts.SexySet[25002][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.Amazed));
                }
            }

            // Battle royale card 25003 needs no BasicSet and at least four players.
            if(!Game.Sets.Contains(CardSet.BasicSet) && Game.Players.Count >= 4)
            {
                for (int index = 0, count = rnd.Next(5, 10); index < count; index++)
                {
                    cardDeck.Add(new Card(25003, CardType.BattleRoyaleCard, CardTexts.SexySet[25003][Game.Language].Title, CardTexts.SexySet[25003][Game.Language].Text, CardSet.HotSet, 0, 1, 0, 1, CardEmote.BattleRoyale));
                }
            }

        }

        /// <summary>
        /// Handles a tap on the draw image. The button is disabled first so a second tap cannot
        /// draw again before the turn ends. ValidateButtonClicked turns it back on.
        /// </summary>
        void DrawButtonClicked(object sender, EventArgs e)
        {
            var DrawButton = this.FindByName<Image>("DrawButton");
            DrawButton.IsEnabled = false;
            DrawCard();

            // Reads the card DrawCard just appended to DrawnCards. The types listed here are
            // handled by CardFrameTapped, which opens a page and also ends the turn, so the
            // validate button stays disabled for them. Every other type, cursed cards included,
            // enables validation and switches the button to its active colour.
            if (Game.DrawnCards[Game.DrawnCards.Count - 1].Type != CardType.BattleCard &&
                Game.DrawnCards[Game.DrawnCards.Count - 1].Type != CardType.MysteryBoxSexyCard &&
                Game.DrawnCards[Game.DrawnCards.Count - 1].Type != CardType.MysteryBoxDrinkCard &&
                Game.DrawnCards[Game.DrawnCards.Count - 1].Type != CardType.SpeedTestCard &&
                Game.DrawnCards[Game.DrawnCards.Count - 1].Type != CardType.FriendBoxCard &&
                Game.DrawnCards[Game.DrawnCards.Count - 1].Type != CardType.RussianRouletteCard &&
                Game.DrawnCards[Game.DrawnCards.Count - 1].Type != CardType.BattleRoyaleCard)
            {
                var ValidateButton = this.FindByName<Button>("ValidateButton");
                ValidateButton.IsEnabled = true;
                ValidateButton.BackgroundColor = Color.FromHex("2ecc71");
            }

        }

        /// <summary>
        /// Takes the top card of Game.Cards and puts it on the shared discard pile and in the
        /// current player's history. It then fills the card's text for display, updates sip totals,
        /// and styles the card frame and logo. The first steps only reorder the deck: refill it,
        /// avoid repeats, then hold back intense cards in the early turns.
        /// </summary>
        void DrawCard()
        {
            // An empty deck is rebuilt from every card drawn so far. DrawnCardsCount keeps a
            // running total of the cards drawn in earlier passes, and the discard pile starts over
            // empty.
            if (Game.Cards.Count == 0)
            {
                Game.Cards = new List<Card>(Game.DrawnCards);
                Game.DrawnCardsCount += Game.DrawnCards.Count;
                Game.DrawnCards.Clear();
                Game.Cards.Shuffle();
            }

            // This check is skipped on the first draw after a refill, because DrawnCards has just
            // been cleared. Cards are compared by Number, so two copies of the same card count as
            // a repeat.
            if (Game.DrawnCards.Count > 0)
            {
                // Make sure the same card doesn't appear first in a row, unless no other card is left
                while (Game.DrawnCards.Last().Number == Game.Cards[0].Number && Game.Cards.Any(card => card.Number != Game.DrawnCards.Last().Number))
                {
                    Game.Cards.Shuffle();
                }
            }

            // Each player has their own DrawnCards list, which refills do not clear, so this check
            // still applies right after a refill.
            if (Game.CurrentPlayer.DrawnCards.Count > 0)
            {
                // Make sure a player doesn't draw the same card twice in a row, unless no other card is left
                while (Game.CurrentPlayer.DrawnCards.Last().Number == Game.Cards[0].Number && Game.Cards.Any(card => card.Number != Game.CurrentPlayer.DrawnCards.Last().Number))
                {
                    Game.Cards.Shuffle();
                }
            }

            // During turns 1 to 4, a card with Intensity above 1 is never drawn: the deck is
            // reshuffled until the top card has Intensity 0 or 1. For example, at Turn 3 with dare
            // 1001 (intensity 2) on top, the deck is shuffled again. From Turn 5 on, this loop is
            // skipped.
            while (Game.Cards[0].Intensity > 1 && Game.Turn < 5)
            {
                Game.Cards.Shuffle();

                // If there is only hard cards, shuffle the drawn cards and use them as the game cards
                if (Game.Cards.All(card => card.Intensity > 1))
                {
                    // The hard cards still in the deck are set aside, the discard pile becomes the
                    // deck, and the outer loop then checks the new top card.
                    Game.Cards = new List<Card>(Game.DrawnCards);
                    Game.DrawnCards.Clear();
                    Game.Cards.Shuffle();
                }
            }

            // A separate Card is built from the top card's fields, so the placeholder replacements
            // below change only this copy. The stored card keeps its raw '@' and '(s)' text, and
            // can be filled again if it is drawn in a later pass.
            var CurrentCard = new Card(Game.Cards[0].Number, Game.Cards[0].Type, Game.Cards[0].Title, Game.Cards[0].Text, Game.Cards[0].Collection, Game.Cards[0].Points, Game.Cards[0].Sips, Game.Cards[0].TargetPlayer, Game.Cards[0].Intensity, Game.Cards[0].Emote);
            // The card is recorded in both histories before it leaves the deck. DrawButtonClicked
            // and CardFrameTapped later read the last entry of DrawnCards to learn its type.
            Game.DrawnCards.Add(Game.Cards[0]);
            Game.CurrentPlayer.DrawnCards.Add(Game.Cards[0]);
            Game.Cards.RemoveAt(0);

            // Below, Next(1, 4) returns 1 to 3, so testing for 2 gives a one-in-three chance.
            // Next(1, 3) tested for 2 gives one in two.
            Random rnd = new Random();

            switch (CurrentCard.Type)
            {
                case CardType.DareCard:
                    // Dare: '@' becomes Sips plus Bonus, and the drawer is credited that many. For
                    // example, Sips 2 with Bonus 1 shows 3, adds 3 to the drawer, and '(s)'
                    // becomes 's'.
                    CurrentCard.Text = CurrentCard.Text.Replace("@", String.Format("{0:D}", CurrentCard.Sips + Game.Bonus));
                    Game.CurrentPlayer.Sips += CurrentCard.Sips + Game.Bonus;
                    if (CurrentCard.Sips + Game.Bonus > 1)
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "s");
                    else
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "");

                    // One time in three, another player is named and credited the card's base
                    // Sips, without Bonus. The redraw loop keeps picking until the player differs
                    // from the drawer, so it needs at least two players to finish.
                    var dare = rnd.Next(1, 4);
                    if (dare == 2)
                    {
                        var rndPlayer = rnd.Next(0, Game.Players.Count);

                        while (Game.CurrentPlayer == Game.Players[rndPlayer])
                            rndPlayer = rnd.Next(0, Game.Players.Count);

                        switch (Game.Language)
                        {
                            case "fr":
                                CurrentCard.Text += " Ah, et " + Game.Players[rndPlayer].Name + ", tu bois " + CurrentCard.Sips.ToString() + " gorgée(s), c'est cadeau.";
                                break;
                            case "es":
                                CurrentCard.Text += " Y " + Game.Players[rndPlayer].Name + ", tomas " + CurrentCard.Sips.ToString() + " sorbo(s), un regalito.";
                                break;
                            default:
                                CurrentCard.Text += " Oh, and " + Game.Players[rndPlayer].Name + ", you drink " + CurrentCard.Sips.ToString() + " sip(s), that's a gift.";
                                break;
                        }

                        Game.Players[rndPlayer].Sips += CurrentCard.Sips;
                        // The appended sentence has its own '(s)'. It is resolved against the base
                        // Sips shown in that sentence.
                        if (CurrentCard.Sips > 1)
                            CurrentCard.Text = CurrentCard.Text.Replace("(s)", "s");
                        else
                            CurrentCard.Text = CurrentCard.Text.Replace("(s)", "");
                    }

                    break;
                case CardType.RuleCard:
                    // Rule: the text is filled the same way as for a dare, but the drawer's total
                    // does not change.
                    CurrentCard.Text = CurrentCard.Text.Replace("@", String.Format("{0:D}", CurrentCard.Sips + Game.Bonus));
                    if (CurrentCard.Sips + Game.Bonus > 1)
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "s");
                    else
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "");

                    // One time in three, a player other than the drawer is named and credited the
                    // card's base Sips.
                    var rule = rnd.Next(1, 4);
                    if (rule == 2)
                    {
                        var rndPlayer = rnd.Next(0, Game.Players.Count);
                        while (Game.CurrentPlayer == Game.Players[rndPlayer])
                            rndPlayer = rnd.Next(0, Game.Players.Count);

                        switch (Game.Language)
                        {
                            case "fr":
                                CurrentCard.Text += " Ah, et " + Game.Players[rndPlayer].Name + ", tu bois " + CurrentCard.Sips.ToString() + " gorgée(s) en plus.";
                                break;
                            case "es":
                                CurrentCard.Text += " Y " + Game.Players[rndPlayer].Name + ", tomas " + CurrentCard.Sips.ToString() + " sorbo(s) más.";
                                break;
                            default:
                                CurrentCard.Text += " Oh, and " + Game.Players[rndPlayer].Name + ", you drink " + CurrentCard.Sips.ToString() + " sip(s) more .";
                                break;
                        }

                        Game.Players[rndPlayer].Sips += CurrentCard.Sips;
                        if (CurrentCard.Sips > 1)
                            CurrentCard.Text = CurrentCard.Text.Replace("(s)", "s");
                        else
                            CurrentCard.Text = CurrentCard.Text.Replace("(s)", "");
                    }

                    break;
                case CardType.CursedCard:
                    // Cursed: '@' gets a fresh 1 to 3 with no Bonus, and no player's total
                    // changes.
                    var cursedCardSips = rnd.Next(1, 4);
                    CurrentCard.Text = CurrentCard.Text.Replace("@", string.Format("{0:D}", cursedCardSips));
                    if (cursedCardSips > 1)
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "s");
                    else
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "");
                    break;
                case CardType.TakeSipCard:
                    // Take-sip: the base is a fresh 1 to 3, because the stored Sips is 0.
                    var sips = rnd.Next(1, 4);

                    // From turn 3 on, a player whose total is at or below Turn × 0.4 × player
                    // count gets 2 more sips and a remark. For example, at Turn 5 with 4 players
                    // the threshold is 8, so a player at 6 sips who draws base 2 takes 4, plus
                    // Bonus.
                    if (Game.Turn >= 3)
                    {
                        if (Game.CurrentPlayer.Sips <= Game.Turn * 0.4 * Game.Players.Count)
                        {
                            sips += 2;

                            switch (Game.Language)
                            {
                                case "fr":
                                    CurrentCard.Text += " Tu n'avais pas tant bu que ça jusque-là !";
                                    break;
                                case "es":
                                    CurrentCard.Text += " No habías tomado tanto hasta ahora!";
                                    break;
                                default:
                                    CurrentCard.Text += " You haven't drank that much until now!";
                                    break;
                            }

                        }
                    }
                    // The placeholder and the drawer's total both use sips plus Bonus, after any
                    // catch-up increase.
                    CurrentCard.Text = CurrentCard.Text.Replace("@", String.Format("{0:D}", sips + Game.Bonus));
                    Game.CurrentPlayer.Sips += sips + Game.Bonus;
                    if (sips + Game.Bonus > 1)
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "s");
                    else
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "");

                    // Half the time another player drinks the same amount, Bonus included. The
                    // appended sentence has no plural marker to resolve.
                    var take = rnd.Next(1, 3);
                    if (take == 2)
                    {
                        var rndPlayer = rnd.Next(0, Game.Players.Count);

                        while (Game.CurrentPlayer == Game.Players[rndPlayer])
                            rndPlayer = rnd.Next(0, Game.Players.Count);

                        switch (Game.Language)
                        {
                            case "fr":
                                CurrentCard.Text += " " + Game.Players[rndPlayer].Name + " boit ça aussi.";
                                break;
                            case "es":
                                CurrentCard.Text += " " + Game.Players[rndPlayer].Name + " toma eso también.";
                                break;
                            default:
                                CurrentCard.Text += " " + Game.Players[rndPlayer].Name + " drinks that too.";
                                break;
                        }

                        Game.Players[rndPlayer].Sips += sips + Game.Bonus;
                    }
                    break;
                case CardType.FriendCard:
                    {
                        // Friend: the named player is random and may be the drawer. That name is
                        // put in front of the text, and the player is credited 1 to 3 plus Bonus.
                        var friendSips = rnd.Next(1, 4);
                        var rndPlayer = rnd.Next(0, Game.Players.Count);
                        CurrentCard.Text = Game.Players[rndPlayer].Name + " " + CurrentCard.Text;
                        CurrentCard.Text = CurrentCard.Text.Replace("@", string.Format("{0:D}", friendSips + Game.Bonus));

                        Game.Players[rndPlayer].Sips += friendSips + Game.Bonus;
                        if (friendSips + Game.Bonus > 1)
                            CurrentCard.Text = CurrentCard.Text.Replace("(s)", "s");
                        else
                            CurrentCard.Text = CurrentCard.Text.Replace("(s)", "");

                        // Half the time a second player drinks the same amount. The redraw loop
                        // makes this player differ from the first named player, not from the
                        // drawer.
                        var dare1 = rnd.Next(1, 3);
                        if (dare1 == 2)
                        {
                            var rndPlayer1 = rnd.Next(0, Game.Players.Count);

                            while (Game.Players[rndPlayer] == Game.Players[rndPlayer1])
                                rndPlayer1 = rnd.Next(0, Game.Players.Count);

                            switch (Game.Language)
                            {
                                case "fr":
                                    CurrentCard.Text += " " + Game.Players[rndPlayer1].Name + " boit ça aussi.";
                                    break;
                                case "es":
                                    CurrentCard.Text += " " + Game.Players[rndPlayer1].Name + " toma eso también.";
                                    break;
                                default:
                                    CurrentCard.Text += " " + Game.Players[rndPlayer1].Name + " drinks that too.";
                                    break;
                            }

                            Game.Players[rndPlayer1].Sips += friendSips + Game.Bonus;
                        }

                        break;
                    }
                case CardType.BattleCard:
                    // Battle: the drawer's name goes in front, '@' gets 1 to 3 plus Bonus, and
                    // '(1)' becomes an opponent other than the drawer. No totals change here.
                    var battleSips = rnd.Next(1, 4);
                    CurrentCard.Text = Game.CurrentPlayer.Name + " " + CurrentCard.Text;
                    CurrentCard.Text = CurrentCard.Text.Replace("@", string.Format("{0:D}", battleSips + Game.Bonus));
                    if (battleSips + Game.Bonus > 1)
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "s");
                    else
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "");

                    var rndPlayer2 = rnd.Next(0, Game.Players.Count);
                    while (Game.CurrentPlayer == Game.Players[rndPlayer2])
                        rndPlayer2 = rnd.Next(0, Game.Players.Count);

                    CurrentCard.Text = CurrentCard.Text.Replace("(1)", string.Format("{0:D}", Game.Players[rndPlayer2].Name));

                    // Both fighters are stored in Game.Battle before the card is shown. The Battle
                    // page is opened from CardFrameTapped.
                    Game.Battle.PurplePlayer = Game.CurrentPlayer;
                    Game.Battle.GreenPlayer = Game.Players[rndPlayer2];

                    break;
                case CardType.BattleRoyaleCard:
                    // Battle royale: three indexes are drawn until they name three different
                    // players, none of them the drawer, and all three are redrawn on any clash.
                    // The deck builders add these cards only with four or more players, the
                    // minimum this loop needs to finish.
                    var royaleplayer1 = rnd.Next(0, Game.Players.Count);
                    var royaleplayer2 = rnd.Next(0, Game.Players.Count);
                    var royaleplayer3 = rnd.Next(0, Game.Players.Count);

                    while (Game.CurrentPlayer == Game.Players[royaleplayer1] || Game.CurrentPlayer == Game.Players[royaleplayer2]
                        || Game.CurrentPlayer == Game.Players[royaleplayer3] || Game.Players[royaleplayer1] == Game.Players[royaleplayer2]
                        || Game.Players[royaleplayer1] == Game.Players[royaleplayer3] || Game.Players[royaleplayer2] == Game.Players[royaleplayer3])
                    {
                        royaleplayer1 = rnd.Next(0, Game.Players.Count);
                        royaleplayer2 = rnd.Next(0, Game.Players.Count);
                        royaleplayer3 = rnd.Next(0, Game.Players.Count);
                    }

                    // The placeholders '(1)', '(2)' and '(3)' become the three chosen names.
                    CurrentCard.Text = CurrentCard.Text.Replace("(1)", string.Format("{0:D}", Game.Players[royaleplayer1].Name));
                    CurrentCard.Text = CurrentCard.Text.Replace("(2)", string.Format("{0:D}", Game.Players[royaleplayer2].Name));
                    CurrentCard.Text = CurrentCard.Text.Replace("(3)", string.Format("{0:D}", Game.Players[royaleplayer3].Name));
                    break;
                case CardType.MysteryBoxSexyCard:
                    // Mystery box sexy: the drawer's name goes in front, '@' gets 1 to 3 plus
                    // Bonus, and '(1)' becomes a player other than the drawer. No totals change
                    // here.
                    var mysterySips = rnd.Next(1, 4);
                    CurrentCard.Text = Game.CurrentPlayer.Name + " " + CurrentCard.Text;
                    CurrentCard.Text = CurrentCard.Text.Replace("@", string.Format("{0:D}", mysterySips + Game.Bonus));
                    if (mysterySips + Game.Bonus > 1)
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "s");
                    else
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "");

                    var rndPlayer3 = rnd.Next(0, Game.Players.Count);
                    while (Game.CurrentPlayer == Game.Players[rndPlayer3])
                        rndPlayer3 = rnd.Next(0, Game.Players.Count);

                    CurrentCard.Text = CurrentCard.Text.Replace("(1)", string.Format("{0:D}", Game.Players[rndPlayer3].Name));
                    break;
                case CardType.GiveSipCard:
                    // Give-sip: 1 to 3 plus Bonus fills the text. No player's total is changed.
                    var gaveSips = rnd.Next(1, 4);
                    CurrentCard.Text = CurrentCard.Text.Replace("@", String.Format("{0:D}", gaveSips + Game.Bonus));
                    if (gaveSips + Game.Bonus > 1)
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "s");
                    else
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "");
                    break;
                case CardType.EventCard:
                    // Event: '@' gets Sips plus Bonus.
                    CurrentCard.Text = CurrentCard.Text.Replace("@", String.Format("{0:D}", CurrentCard.Sips + Game.Bonus));
                    if (CurrentCard.Sips + Game.Bonus > 1)
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "s");
                    else
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "");

                    // One time in three, a random player, who may be the drawer, is credited the
                    // base Sips and named in an extra sentence.
                    var eventCard = rnd.Next(1, 4);
                    if (eventCard == 2)
                    {
                        var rndPlayer = rnd.Next(0, Game.Players.Count);

                        switch (Game.Language)
                        {
                            case "fr":
                                CurrentCard.Text += " " + CurrentCard.Sips.ToString() + " gorgée(s) en plus pour " + Game.Players[rndPlayer].Name + ".";
                                break;
                            case "es":
                                CurrentCard.Text += " " + CurrentCard.Sips.ToString() + " sorbo(s) más para " + Game.Players[rndPlayer].Name + ".";
                                break;
                            default:
                                CurrentCard.Text += " " + CurrentCard.Sips.ToString() + " sip(s) more for " + Game.Players[rndPlayer].Name + ".";
                                break;
                        }

                        Game.Players[rndPlayer].Sips += CurrentCard.Sips;
                        if (CurrentCard.Sips > 1)
                            CurrentCard.Text = CurrentCard.Text.Replace("(s)", "s");
                        else
                            CurrentCard.Text = CurrentCard.Text.Replace("(s)", "");
                    }

                    break;
                // These three types keep their stored text. Tapping the card opens their page
                // instead.
                case CardType.MysteryBoxDrinkCard:
                    break;
                case CardType.SpeedTestCard:
                    break;
                case CardType.RussianRouletteCard:
                    break;
                default:
                    // Any other type, friend box cards included, only has '@' and '(s)' filled.
                    CurrentCard.Text = CurrentCard.Text.Replace("@", String.Format("{0:D}", CurrentCard.Sips + Game.Bonus));
                    if (CurrentCard.Sips + Game.Bonus > 1)
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "s");
                    else
                        CurrentCard.Text = CurrentCard.Text.Replace("(s)", "");
                    break;
            }

            // Logs the drawn card to the console using its string form.
            Console.WriteLine("Drawn Card :");
            Console.WriteLine(CurrentCard);

            var CardTitle = this.FindByName<Label>("CardTitle");
            CardTitle.Text = CurrentCard.Title;
            // Font sizes scale with page height relative to 750. At Height 1500, the title is 110
            // and the text 80.
            CardTitle.FontSize = 55 * (Height / 750);
            var CardText = this.FindByName<Label>("CardText");
            CardText.Text = CurrentCard.Text;
            // The top margin depends on text length: under 70 characters it is 40, over 200 it is
            // 10, otherwise 20.
            if (CurrentCard.Text.Length < 70)
                CardText.Margin = new Thickness(0, 40, 0, 0);
            else if (CurrentCard.Text.Length > 200)
                CardText.Margin = new Thickness(0, 10, 0, 0);
            else
                CardText.Margin = new Thickness(0, 20, 0, 0);
            CardText.FontSize = 40 * (Height / 750);

            var CardFrame = this.FindByName<Frame>("CardFrame");
            var CardBackgroundImage = this.FindByName<Image>("CardBackgroundImage");
            // The background image is hidden by default. Only the battle royale emote branch shows
            // it.
            CardBackgroundImage.IsVisible = false;

            // Type checks come before emote checks, so a listed type's colours win over its emote.
            // A NewYear event card, whose type has no branch, gets the NewYear colours.
            if (CurrentCard.Type == CardType.BattleCard)
            {
                CardFrame.BackgroundColor = Color.FromHex("#2ecc71");
                CardTitle.TextColor = Color.White;
                CardText.TextColor = Color.White;
            }
            else if (CurrentCard.Type == CardType.MysteryBoxSexyCard)
            {
                CardFrame.BackgroundColor = Color.FromHex("#cc392e");
                CardTitle.TextColor = Color.White;
                CardText.TextColor = Color.White;
            }
            else if (CurrentCard.Type == CardType.MysteryBoxDrinkCard)
            {
                CardFrame.BackgroundColor = Color.FromHex("#9a45d4");
                CardTitle.TextColor = Color.White;
                CardText.TextColor = Color.White;
            }
            else if (CurrentCard.Type == CardType.SpeedTestCard)
            {
                CardFrame.BackgroundColor = Color.FromHex("#107F3F");
                CardTitle.TextColor = Color.White;
                CardText.TextColor = Color.White;
            }
            else if (CurrentCard.Type == CardType.RussianRouletteCard)
            {
                CardFrame.BackgroundColor = Color.FromHex("#8395a7");
                CardTitle.TextColor = Color.White;
                CardText.TextColor = Color.White;
            }
            else if (CurrentCard.Type == CardType.CursedCard)
            {
                CardFrame.BackgroundColor = Color.FromHex("#222222");
                CardTitle.TextColor = Color.White;
                CardText.TextColor = Color.White;
            }
            else if (CurrentCard.Type == CardType.FriendBoxCard)
            {
                CardFrame.BackgroundColor = Color.FromHex("#229955");
                CardTitle.TextColor = Color.White;
                CardText.TextColor = Color.White;
            }
            else if (CurrentCard.Emote == CardEmote.NewYear)
            {
                CardFrame.BackgroundColor = Color.FromHex("#222222");
                CardTitle.TextColor = Color.FromHex("#FFFE5B");
                CardText.TextColor = Color.FromHex("#FFFE5B");
            }
            else if (CurrentCard.Emote == CardEmote.BattleRoyale)
            {
                CardFrame.BackgroundColor = Color.FromHex("#222222");
                CardTitle.TextColor = Color.FromHex("#2ecc71");
                CardText.TextColor = Color.White;
                CardBackgroundImage.IsVisible = true;
            }
            else
            {
                CardFrame.BackgroundColor = Color.FromHex("#EEEEEE");
                CardTitle.TextColor = Color.FromHex("#2ecc71");
                CardText.TextColor = Color.FromHex("#414141");
            }
            // The frame is shown only after its content and colours are set. ValidateButtonClicked
            // hides it again.
            CardFrame.IsVisible = true;

            var LogoImage = this.FindByName<FFImageLoading.Forms.CachedImage>("LogoImage");

            // The logo follows the card's emote. Basic and any emote not listed fall back to the
            // default image.
            switch (CurrentCard.Emote)
            {
                case CardEmote.Amazed:
                    LogoImage.Source = LogoImageAmazed.Source;
                    break;
                case CardEmote.Laughing:
                    LogoImage.Source = LogoImageLaughing.Source;
                    break;
                case CardEmote.Sexy:
                    LogoImage.Source = LogoImageSexy.Source;
                    break;
                case CardEmote.Drunk:
                    LogoImage.Source = LogoImageDrunk.Source;
                    break;
                case CardEmote.NewYear:
                    LogoImage.Source = LogoImageNewYear.Source;
                    break;
                case CardEmote.BattleRoyale:
                    LogoImage.Source = LogoImageBattleRoyale.Source;
                    break;
                default:
                    LogoImage.Source = LogoImageDefault.Source;
                    break;
            }
        }

        /// <summary>
        /// Ends the turn: greys out and disables validate, passes to the next player, hides and
        /// empties the card, and re-enables drawing. CardFrameTapped calls this directly, after
        /// pushing a page, to end turns for special cards.
        /// </summary>
        void ValidateButtonClicked(object sender, EventArgs e)
        {
            var ValidateButton = this.FindByName<Button>("ValidateButton");
            ValidateButton.IsEnabled = false;
            ValidateButton.BackgroundColor = Color.FromHex("BDC3C7");
            NextPlayer();
            var CardFrame = this.FindByName<Frame>("CardFrame");
            CardFrame.IsVisible = false;
            var CardTitle = this.FindByName<Label>("CardTitle");
            CardTitle.Text = string.Empty;
            var CardText = this.FindByName<Label>("CardText");
            CardText.Text = string.Empty;

            var DrawButton = this.FindByName<Image>("DrawButton");
            DrawButton.IsEnabled = true;
        }

        /// <summary>
        /// Moves CurrentPlayer to the next entry in Game.Players, wrapping back to the first. Only
        /// the wrap increments Turn, so one Turn is one full round of players. Bonus is then
        /// recomputed from Turn.
        /// </summary>
        void NextPlayer()
        {  
            for (int i = 0; i < Game.Players.Count; i++)
            {
                // Players are matched with ==. If CurrentPlayer is not in the list, nothing
                // changes and the same player goes again.
                if (Game.CurrentPlayer == Game.Players[i])
                {
                    if (i == Game.Players.Count - 1)
                    {
                        Game.CurrentPlayer = Game.Players[0];
                        Game.Turn++;
                    }
                    else
                        Game.CurrentPlayer = Game.Players[i + 1];
                    break;
                }
            }
            
            // The thresholds for Bonus 1, 2 and 3 are turns 5, 10 and 15, or 3, 8 and 13 when
            // FiestaLocaSet is selected. For example, Turn 8 gives 2 with that set and 1 without
            // it. Below the first threshold, Bonus keeps its current value.
            if (Game.Turn >= 15  || (Game.Sets.Contains(CardSet.FiestaLocaSet) && (Game.Turn >= 13)))
                Game.Bonus = 3;
            else if (Game.Turn >= 10 || (Game.Sets.Contains(CardSet.FiestaLocaSet) && (Game.Turn >= 8)))
                Game.Bonus = 2;
            else if (Game.Turn >= 5 || (Game.Sets.Contains(CardSet.FiestaLocaSet)&& (Game.Turn >= 3)))
                Game.Bonus = 1;

            // The label is updated only after Turn and Bonus are settled, so it always names the
            // player who draws next.
            var PlayerLabel = this.FindByName<Label>("PlayerLabel");
            PlayerLabel.Text = Game.CurrentPlayer.Name;
        }

        /// <summary>
        /// Shows or hides the menu together with the dark overlay behind it.
        /// </summary>
        void MenuButtonClicked(object sender, EventArgs e)
        {
            var MenuFrame = this.FindByName<Frame>("MenuFrame");
            var BlackFrame = this.FindByName<Frame>("BlackFrame");

            if (MenuFrame.IsVisible)
            {
                BlackFrame.IsVisible = false;
                MenuFrame.IsVisible = false;
            }
            else
            {
                BlackFrame.IsVisible = true;
                MenuFrame.IsVisible = true;
            }
        }

        /// <summary>
        /// Tapping the overlay only closes the menu when it is open.
        /// </summary>
        void BlackFrameTapped(object sender, EventArgs e)
        {
            var MenuFrame = this.FindByName<Frame>("MenuFrame");
            var BlackFrame = this.FindByName<Frame>("BlackFrame");

            if (MenuFrame.IsVisible)
            {
                BlackFrame.IsVisible = false;
                MenuFrame.IsVisible = false;
            }
        }

        /// <summary>
        /// Reports the end of the game to analytics and resets Game while keeping the player names.
        /// It then returns to the root page without awaiting the pop.
        /// </summary>
        void ReturnHomeButtonClicked(object sender, EventArgs e)
        {
            eventTracker.SendEvent("ended_game", Game.EndGameInfo());
            Game.ResetWithPlayersNames();
            Navigation.PopToRootAsync();
        }

        void SuggestionButtonClicked(object sender, EventArgs e)
        {
            SendSuggestionEmail();
        }

        /// <summary>
        /// Opens the privacy policy page with the device's URI handler.
        /// </summary>
        void PrivacyPolicyButtonClicked(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("http://www.partygame.example/privacy_policy/"));
        }

        /// <summary>
        /// Closes both the menu and the overlay, whatever their state.
        /// </summary>
        void CancelMenuButtonClicked(object sender, EventArgs e)
        {
            var MenuFrame = this.FindByName<Frame>("MenuFrame");
            var BlackFrame = this.FindByName<Frame>("BlackFrame");

            BlackFrame.IsVisible = false;
            MenuFrame.IsVisible = false;
        }

        /// <summary>
        /// Acts on the last drawn card. Each special type pushes its page, then
        /// ValidateButtonClicked ends the turn while that page is on top. The checks are separate
        /// ifs, but only one can match, because ValidateButtonClicked does not change DrawnCards.
        /// Tapping an ordinary card does nothing.
        /// </summary>
        void CardFrameTapped(object sender, EventArgs e)
        {
            // A battle opens only while Game.Battle.BattleFinished is false. Otherwise the tap
            // does nothing for a battle card.
            if (Game.DrawnCards[Game.DrawnCards.Count - 1].Type == CardType.BattleCard && !Game.Battle.BattleFinished)
            {
                Navigation.PushAsync(new Battle());
                ValidateButtonClicked(sender, e);
            }
            if (Game.DrawnCards[Game.DrawnCards.Count - 1].Type == CardType.MysteryBoxSexyCard)
            {
                Navigation.PushAsync(new MysteryBoxPage(CardType.MysteryBoxSexyCard));
                ValidateButtonClicked(sender, e);
            }
            if (Game.DrawnCards[Game.DrawnCards.Count - 1].Type == CardType.MysteryBoxDrinkCard)
            {
                Navigation.PushAsync(new MysteryBoxPage(CardType.MysteryBoxDrinkCard));
                ValidateButtonClicked(sender, e);
            }
            if (Game.DrawnCards[Game.DrawnCards.Count - 1].Type == CardType.SpeedTestCard)
            {
                Navigation.PushAsync(new SpeedTest());
                ValidateButtonClicked(sender, e);
            }
            if (Game.DrawnCards[Game.DrawnCards.Count - 1].Type == CardType.RussianRouletteCard)
            {
                Navigation.PushAsync(new RussianRoulettePage());
                ValidateButtonClicked(sender, e);
            }
            if (Game.DrawnCards[Game.DrawnCards.Count - 1].Type == CardType.BattleRoyaleCard)
            {
                Navigation.PushAsync(new BattleRoyalePage());
                ValidateButtonClicked(sender, e);
            }
            if (Game.DrawnCards[Game.DrawnCards.Count - 1].Type == CardType.FriendBoxCard)
            {
                // Friend box: the first name can be any player except the drawer.
                var rnd = new Random();
                var rndPlayer1 = rnd.Next(0, Game.Players.Count);

                // Make sure this is not the person who just drew the card
                while (Game.CurrentPlayer == Game.Players[rndPlayer1])
                    rndPlayer1 = rnd.Next(0, Game.Players.Count);

                var rndPlayer2 = rnd.Next(0, Game.Players.Count);

                // Avoid never ending loop if there are only 2 players
                if (Game.Players.Count < 3)
                {
                    // With two players, the second name is always the drawer, because there is no
                    // third player to pick.
                    while (Game.CurrentPlayer != Game.Players[rndPlayer2])
                        rndPlayer2 = rnd.Next(0, Game.Players.Count);
                }
                else
                {
                    // Otherwise, the second name differs from both the drawer and the first name.
                    // For example, with players A, B and C and A drawing, the names are B and C in
                    // some order.
                    while (Game.CurrentPlayer == Game.Players[rndPlayer2] || Game.Players[rndPlayer1] == Game.Players[rndPlayer2])
                        rndPlayer2 = rnd.Next(0, Game.Players.Count);
                }

                // Only the two names are passed to the friend box page. No sip totals change here.
                var friendBoxPage = new FriendBoxPage(Game.Players[rndPlayer1].Name, Game.Players[rndPlayer2].Name);
                Navigation.PushAsync(friendBoxPage);
                ValidateButtonClicked(sender, e);
            }
        }

        /// <summary>
        /// Opens the mail composer with a localized subject. The body starts with the app version,
        /// device maker, model, platform and OS version from the device info plugin. If the device
        /// cannot send mail, nothing happens.
        /// </summary>
        void SendSuggestionEmail()
        {
            var emailMessenger = Plugin.Messaging.CrossMessaging.Current.EmailMessenger;
            if (emailMessenger.CanSendEmail)
            {
                var txt = "SipSup " + Plugin.DeviceInfo.CrossDeviceInfo.Current.AppVersion + " on " + Plugin.DeviceInfo.CrossDeviceInfo.Current.Manufacturer + " " +
                    Plugin.DeviceInfo.CrossDeviceInfo.Current.Model + " with " + Plugin.DeviceInfo.CrossDeviceInfo.Current.Platform + " " +
                    Plugin.DeviceInfo.CrossDeviceInfo.Current.Version;

                // Same language rule as the labels: French, Spanish, otherwise English.
                switch (Game.Language)
                {
                    case "fr":
                        emailMessenger.SendEmail("contact@partygame.example", "Suggestion d'amélioration", txt + "\nBonjour, voici mes suggestions d'amélioration pour SipSup :\n");
                        break;
                    case "es":
                        emailMessenger.SendEmail("contact@partygame.example", "Sugerencia de mejora", txt + "\nHola, aquí están mis sugerencias para mejorar SipSup:\n");
                        break;
                    default:
                        emailMessenger.SendEmail("contact@partygame.example", "Suggestion for improvement", txt + "\nHi, here is my suggestion to improve SipSup:\n");
                        break;
                }
            }
        }
    }
}
