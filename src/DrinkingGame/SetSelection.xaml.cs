/*
 * Runs the pack selection screen: the player taps set frames to choose which card sets to play,
 * opens a details overlay for a set, buys or restores the two sets that have store product ids
 * through the in-app billing plugin, and then starts a game with the chosen sets. Page state lives
 * in six private flags (which sets are selected, which details overlay is open) and two price
 * strings. Ownership of the store sets is shared through Game.InAppPurchases and is mirrored into
 * Application.Current.Properties under each CardSet's name. The constructor localises the text and
 * starts GetPurchaseInfo, which fills in the prices and then reloads the stored ownership flags.
 * Each billing method connects, does its work and disconnects in a finally block while the loading
 * overlay is shown.
 */
using System;
using System.Linq;
using System.Timers;
using System.Collections.Generic;
using System.Diagnostics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using System.Threading.Tasks;
using DrinkingGame.Utils;

namespace DrinkingGame
{
    public partial class SetSelection : ContentPage
    {
        /// <summary>
        /// Selection flags, toggled by the Select methods. The start button is enabled while at
        /// least one of them is true, and StartButtonClicked turns the true ones into entries in
        /// Game.Sets.
        /// </summary>
        private bool IsBasicSetSelected = false;
        private bool IsFiestaLocaSetSelected = false;
        private bool IsHotSetSelected = false;
        /// <summary>
        /// Record which details overlay was opened last. BuyButtonClicked reads them to decide
        /// which product to buy, and CloseDetailsView clears all three together.
        /// </summary>
        private bool IsBasicSetDetailsShown = false;
        private bool IsFiestaLocaSetDetailsShown = false;
        private bool IsHotSetDetailsShown = false;

        /// <summary>
        /// Store-formatted price strings, filled in by GetPurchaseInfo. They stay empty if the
        /// lookup fails or has not finished yet, so the details overlay then shows a blank price.
        /// </summary>
        private string FiestaLocaPackPrice = string.Empty;
        private string SexyPackPrice = string.Empty;

        /// <summary>
        /// Maps each purchasable CardSet to its store product id. BasicSet has no entry, so
        /// indexing this dictionary with it would throw KeyNotFoundException. The same ids are
        /// compared against ProductId in every billing result below.
        /// </summary>
        private Dictionary<CardSet, string> IAPProductIds = new Dictionary<CardSet, string>
        {
            { CardSet.FiestaLocaSet, "com.talrenor.sipsup.fiestalocapack"},
            { CardSet.HotSet, "com.talrenor.sipsup.sexypack"},
        };

        /// <summary>
        /// Analytics service fetched from the DependencyService. It is used for the screen name
        /// here and for the started_game event in StartButtonClicked.
        /// </summary>
        private IFirebaseAnalytics eventTracker;

        public SetSelection()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            // English text comes from the XAML, so the labels are only rewritten for other
            // languages.
            if (Game.Language != "en")
            {
                changePageLanguage();
            }

            // GlobalInstance makes DependencyService return one shared instance rather than a new
            // one for each page.
            eventTracker = DependencyService.Get<IFirebaseAnalytics>(DependencyFetchTarget.GlobalInstance);
            eventTracker.SetScreenName("SetSelectionScreen", "SetSelection");
            // Not awaited: ShowLoading runs at once, and the constructor returns while the price
            // lookup continues. When that lookup finishes, the prices are set and
            // CheckLocalPurchases has run.
            GetPurchaseInfo();
        }

        /// <summary>
        /// Swaps the static page text for the French or Spanish strings. Controls are looked up by
        /// their x:Name, so a renamed XAML element makes FindByName return null and the assignment
        /// throws. FiestaLocaSetNameLabel is fetched but keeps its XAML text in every language.
        /// </summary>
        private void changePageLanguage()
        {
            Button StartButton = this.FindByName<Button>("StartButton");
            Button RestoreButton = this.FindByName<Button>("RestoreButton");
            Label SelectPacksLabel = this.FindByName<Label>("SelectPacksLabel");
            Label GetDetailLabel = this.FindByName<Label>("GetDetailLabel");

            Button BasicSetButton = this.FindByName<Button>("BasicSetButton");
            Button FiestaLocaSetButton = this.FindByName<Button>("FiestaLocaSetButton");
            Button SexySetButton = this.FindByName<Button>("SexySetButton");
            Label BasicSetNameLabel = this.FindByName<Label>("BasicSetNameLabel");
            Label FiestaLocaSetNameLabel = this.FindByName<Label>("FiestaLocaSetNameLabel");
            Label SexySetNameLabel = this.FindByName<Label>("SexySetNameLabel");

            switch (Game.Language)
            {
                case "fr":
                    StartButton.Text = "Démarrer";
                    RestoreButton.Text = "Restaurer les achats";
                    SelectPacksLabel.Text = "Choisis un ou plusieurs packs pour jouer";
                    GetDetailLabel.Text = "Clique pour sélectionner";
                    BasicSetButton.Text = "Plus de détails";
                    FiestaLocaSetButton.Text = "Plus de détails";
                    SexySetButton.Text = "Plus de détails";
                    BasicSetNameLabel.Text = "Pack de base";
                    SexySetNameLabel.Text = "Pack sexy";
                    break;

                case "es":
                    StartButton.Text = "Iniciar";
                    RestoreButton.Text = "Restaurar las compras";
                    SelectPacksLabel.Text = "Elije uno o varios paquetes para jugar";
                    GetDetailLabel.Text = "Da clic para seleccionar";
                    BasicSetButton.Text = "Más detalles";
                    FiestaLocaSetButton.Text = "Más detalles";
                    SexySetButton.Text = "Más detalles";
                    BasicSetNameLabel.Text = "Pack básico";
                    SexySetNameLabel.Text = "Pack sexy";
                    break;

                // Any language other than fr or es leaves the English XAML text unchanged.
                default:
                    return;
            }
        }

        /// <summary>
        /// Toggles the basic set. Selecting it highlights its frame and enables the start button.
        /// Deselecting it restores the frame colour and disables the button only when no set at all
        /// is left selected. Example: with Basic and Hot selected, deselecting Basic leaves
        /// IsHotSetSelected true, so the button stays enabled.
        /// </summary>
        private void SelectBasicSet()
        {
            if (IsBasicSetSelected == false)
            {
                IsBasicSetSelected = true;
                Frame BasicSetFrame = this.FindByName<Frame>("BasicSetFrame");
                BasicSetFrame.BackgroundColor = Color.FromHex("#ffffff");

                RoundedButton StartButton = this.FindByName<RoundedButton>("StartButton");
                StartButton.BackgroundColor = Color.FromHex("703299");
                StartButton.IsEnabled = true;
            }
            else
            {
                IsBasicSetSelected = false;
                Frame BasicSetFrame = this.FindByName<Frame>("BasicSetFrame");
                BasicSetFrame.BackgroundColor = Color.FromHex("#d69dfc");

                // The flag was cleared just above, so this check depends only on the other two
                // sets.
                if (IsBasicSetSelected == false && IsFiestaLocaSetSelected == false && IsHotSetSelected == false)
                {
                    RoundedButton StartButton = this.FindByName<RoundedButton>("StartButton");
                    StartButton.BackgroundColor = Color.FromHex("BDC3C7");
                    StartButton.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Same toggle as SelectBasicSet, for the Fiesta Loca frame. It is reached only through
        /// FiestaLocaSetFrameTapped once that set is owned.
        /// </summary>
        private void SelectFiestaLocaSet()
        {
            if (IsFiestaLocaSetSelected == false)
            {
                IsFiestaLocaSetSelected = true;
                Frame FiestaLocaFrame = this.FindByName<Frame>("FiestaLocaFrame");
                FiestaLocaFrame.BackgroundColor = Color.FromHex("#ffffff");

                RoundedButton StartButton = this.FindByName<RoundedButton>("StartButton");
                StartButton.BackgroundColor = Color.FromHex("703299");
                StartButton.IsEnabled = true;
            }
            else
            {
                IsFiestaLocaSetSelected = false;
                Frame FiestaLocaFrame = this.FindByName<Frame>("FiestaLocaFrame");
                FiestaLocaFrame.BackgroundColor = Color.FromHex("#d69dfc");

                if (IsBasicSetSelected == false && IsFiestaLocaSetSelected == false && IsHotSetSelected == false)
                {
                    RoundedButton StartButton = this.FindByName<RoundedButton>("StartButton");
                    StartButton.BackgroundColor = Color.FromHex("BDC3C7");
                    StartButton.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Same toggle for the set stored as CardSet.HotSet. It is reached only when
        /// Game.InAppPurchases marks that set as owned.
        /// </summary>
        private void SelectSexySet()
        {
            if (IsHotSetSelected == false)
            {
                IsHotSetSelected = true;
                Frame SexySetFrame = this.FindByName<Frame>("SexySetFrame");
                SexySetFrame.BackgroundColor = Color.FromHex("#ffffff");

                RoundedButton StartButton = this.FindByName<RoundedButton>("StartButton");
                StartButton.BackgroundColor = Color.FromHex("703299");
                StartButton.IsEnabled = true;
            }
            else
            {
                IsHotSetSelected = false;
                Frame SexySetFrame = this.FindByName<Frame>("SexySetFrame");
                SexySetFrame.BackgroundColor = Color.FromHex("#d69dfc");

                if (IsBasicSetSelected == false && IsFiestaLocaSetSelected == false && IsHotSetSelected == false)
                {
                    RoundedButton StartButton = this.FindByName<RoundedButton>("StartButton");
                    StartButton.BackgroundColor = Color.FromHex("BDC3C7");
                    StartButton.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Fills the shared details overlay with the basic set's localised text and image, then
        /// shows the overlay. The same TitleLabel, BuyButton, PriceLabel and other controls are
        /// reused for every set, so each Show method must set every property it depends on.
        /// </summary>
        private void ShowBasicSetDetails()
        {
            IsBasicSetDetailsShown = true;
            Label TitleLabel = this.FindByName<Label>("TitleLabel");
            TitleLabel.TextColor = Color.FromHex("2ecc71");
            Label DescriptionLabel = this.FindByName<Label>("DescriptionLabel");
            Label ExampleLabel = this.FindByName<Label>("ExampleLabel");
            ExampleLabel.TextColor = Color.FromHex("2ecc71");
            Button CloseButton = this.FindByName<Button>("CloseButton");
            Button BuyButton = this.FindByName<Button>("BuyButton");
            BuyButton.BackgroundColor = Color.FromHex("2ecc71");
            // The basic set has no product id, so the buy button, price and no-ads note are all
            // hidden.
            BuyButton.IsVisible = false;
            Label PriceLabel = this.FindByName<Label>("PriceLabel");
            PriceLabel.IsVisible = false;
            Label NoAdsLabel = this.FindByName<Label>("NoAdsLabel");
            NoAdsLabel.IsVisible = false;

            // The default branch sets English text here, unlike changePageLanguage, because the
            // other Show methods may have overwritten the shared labels.
            switch (Game.Language)
            {
                case "fr":
                    TitleLabel.Text = "Pack de base";
                    DescriptionLabel.Text = "Un bon gros pack pour se marrer entre potes.";
                    ExampleLabel.Text = "Ex: Dis quelque chose que tu n'as jamais fait. Ceux qui l'ont déjà fait boivent 2 gorgées.\nEx: La dernière personne arrivée à la soirée boit 3 gorgées.";
                    CloseButton.Text = "Fermer";
                    BuyButton.Text = "Acheter";
                    break;

                case "es":
                    TitleLabel.Text = "Pack básico";
                    DescriptionLabel.Text = "Un pack bien grande para divertirse con amigos.";
                    ExampleLabel.Text = "Ex: Di algo que nunca has hecho.Los que lo han hecho toman 2 sorbos.\nEx: La última persona que ha llegado toma 3 sorbos.";
                    CloseButton.Text = "Cerrar";
                    BuyButton.Text = "Comprar";
                    break;

                default:
                    TitleLabel.Text = "Basic Pack";
                    DescriptionLabel.Text = "A big starter pack made to have fun with friends.";
                    ExampleLabel.Text = "Ex: Say something you have never done. Those who have must drink 2 sips.\nEx: The last person to join the game drinks 3 sips.";
                    CloseButton.Text = "Close";
                    BuyButton.Text = "Buy";
                    break;
            }

            Image PackImage = this.FindByName<Image>("PackImage");
            PackImage.Source = "basic_300.png";

            Frame BlackFrame = this.FindByName<Frame>("BlackFrame");
            BlackFrame.IsVisible = true;
            Frame DetailsFrame = this.FindByName<Frame>("DetailsFrame");
            DetailsFrame.IsVisible = true;
        }

        /// <summary>
        /// Fills the shared overlay for the Fiesta Loca set. The buy button and price appear only
        /// while Game.InAppPurchases says the set is not owned.
        /// </summary>
        private void ShowFiestaLocaSetDetails()
        {
            IsFiestaLocaSetDetailsShown = true;
            Label TitleLabel = this.FindByName<Label>("TitleLabel");
            TitleLabel.TextColor = Color.FromHex("2ecc71");
            Label DescriptionLabel = this.FindByName<Label>("DescriptionLabel");
            Label ExampleLabel = this.FindByName<Label>("ExampleLabel");
            ExampleLabel.TextColor = Color.FromHex("2ecc71");
            Button CloseButton = this.FindByName<Button>("CloseButton");
            Button BuyButton = this.FindByName<Button>("BuyButton");
            BuyButton.BackgroundColor = Color.FromHex("2ecc71");
            BuyButton.FontAttributes = FontAttributes.Bold;
            Label PriceLabel = this.FindByName<Label>("PriceLabel");
            // Shows whatever GetPurchaseInfo has stored so far. This is empty before the lookup
            // completes or after it fails.
            PriceLabel.Text = FiestaLocaPackPrice;
            PriceLabel.TextColor = Color.FromHex("2ecc71");
            Label NoAdsLabel = this.FindByName<Label>("NoAdsLabel");
            NoAdsLabel.IsVisible = true;
            // Indexing Game.InAppPurchases assumes the dictionary already has a FiestaLocaSet key.
            if (Game.InAppPurchases[CardSet.FiestaLocaSet] == true)
            {
                BuyButton.IsVisible = false;
                PriceLabel.IsVisible = false;
            }
            else
            {
                BuyButton.IsVisible = true;
                PriceLabel.IsVisible = true;
            }
            // The set name is the same in every language; only the description, example and
            // buttons differ.
            switch (Game.Language)
            {
                case "fr":
                    TitleLabel.Text = "¡Fiesta Loca!";
                    DescriptionLabel.Text = "Pour une soirée totalement folle, on n'a plus de limite!";
                    ExampleLabel.Text = "Découvre la carte maudite et plein d'autres !\nEx: Ceux qui ont consulté un site porno cette semaine boivent 2 gorgées.";
                    CloseButton.Text = "Fermer";
                    BuyButton.Text = "Acheter";
                    NoAdsLabel.Text = "Acheter un pack enlève aussi toutes les pubs !";
                    break;

                case "es":
                    TitleLabel.Text = "¡Fiesta Loca!";
                    DescriptionLabel.Text = "Para que la fiesta se vuelva loca, ya no hay límites!";
                    ExampleLabel.Text = "Descubre la carta maldita y muchas más!\nEx : Los que han ido en una página porno esta semana toman 2 sorbos.";
                    CloseButton.Text = "Cerrar";
                    BuyButton.Text = "Comprar";
                    NoAdsLabel.Text = "Comprar un pack también elimina todos los anuncios!";
                    break;

                default:
                    TitleLabel.Text = "¡Fiesta Loca!";
                    DescriptionLabel.Text = "The party is getting crazy, there's no more limit!";
                    ExampleLabel.Text = "Discover the cursed card and many more!\nEx: Those who have been on a porn website this week drink 2 sips.";
                    CloseButton.Text = "Close";
                    BuyButton.Text = "Buy";
                    NoAdsLabel.Text = "Buying a pack also removes all ads!";
                    break;
            }

            Image PackImage = this.FindByName<Image>("PackImage");
            PackImage.Source = "fiestaloca_300.png";

            Frame BlackFrame = this.FindByName<Frame>("BlackFrame");
            BlackFrame.IsVisible = true;
            Frame DetailsFrame = this.FindByName<Frame>("DetailsFrame");
            DetailsFrame.IsVisible = true;
        }

        /// <summary>
        /// Fills the shared overlay for the HotSet entry, using its own accent colour and image.
        /// The buy and price controls are shown only while the set is unowned.
        /// </summary>
        private void ShowSexySetDetails()
        {
            IsHotSetDetailsShown = true;

            Label TitleLabel = this.FindByName<Label>("TitleLabel");
            TitleLabel.TextColor = Color.FromHex("cc392e");
            Label DescriptionLabel = this.FindByName<Label>("DescriptionLabel");
            Label ExampleLabel = this.FindByName<Label>("ExampleLabel");
            ExampleLabel.TextColor = Color.FromHex("cc392e");
            Button CloseButton = this.FindByName<Button>("CloseButton");
            Button BuyButton = this.FindByName<Button>("BuyButton");
            BuyButton.BackgroundColor = Color.FromHex("cc392e");
            BuyButton.FontAttributes = FontAttributes.Bold;
            Label PriceLabel = this.FindByName<Label>("PriceLabel");
            PriceLabel.Text = SexyPackPrice;
            PriceLabel.TextColor = Color.FromHex("cc392e");
            Label NoAdsLabel = this.FindByName<Label>("NoAdsLabel");
            NoAdsLabel.IsVisible = true;
            // Same ownership check as the Fiesta Loca overlay, against the HotSet key.
            if (Game.InAppPurchases[CardSet.HotSet] == true)
            {
                BuyButton.IsVisible = false;
                PriceLabel.IsVisible = false;
            }
            else
            {
                BuyButton.IsVisible = true;
                PriceLabel.IsVisible = true;
            }
            switch (Game.Language)
            {
                case "fr":
                    TitleLabel.Text = "Pack sexy";
                    DescriptionLabel.Text = "Prêts à faire monter la température ?";
                    ExampleLabel.Text = "Les cartes sexys t'attendent !\nEx: La personne qui te plait le plus ce soir distribue 3 gorgées.";
                    CloseButton.Text = "Fermer";
                    BuyButton.Text = "Acheter";
                    NoAdsLabel.Text = "Acheter un pack enlève aussi toutes les pubs !";
                    break;

                case "es":
                    TitleLabel.Text = "Pack sexy";
                    DescriptionLabel.Text = "¿Listos para que suba la temperatura?";
                    ExampleLabel.Text = "Las cartas sexys te esperan!\nEx: La persona que te gusta más hoy distribuye 3 sorbos.";
                    CloseButton.Text = "Cerrar";
                    BuyButton.Text = "Comprar";
                    NoAdsLabel.Text = "Comprar un pack también elimina todos los anuncios!";
                    break;

                default:
                    TitleLabel.Text = "Sexy Pack";
                    DescriptionLabel.Text = "Ready to raise the temperature ?";
                    ExampleLabel.Text = "The sexy cards are waiting for you!\nEx: The person you like most tonight gives 3 sips.";
                    CloseButton.Text = "Close";
                    BuyButton.Text = "Buy";
                    NoAdsLabel.Text = "Buying a pack also removes all ads!";
                    break;
            }

            Image PackImage = this.FindByName<Image>("PackImage");
            PackImage.Source = "sexy_300.png";

            Frame BlackFrame = this.FindByName<Frame>("BlackFrame");
            BlackFrame.IsVisible = true;
            Frame DetailsFrame = this.FindByName<Frame>("DetailsFrame");
            DetailsFrame.IsVisible = true;
        }

        private void BasicSetButtonClicked(object sender, EventArgs e)
        {
            ShowBasicSetDetails();
        }

        private void FiestaLocaSetButtonClicked(object sender, EventArgs e)
        {
            ShowFiestaLocaSetDetails();
        }

        private void SexySetButtonClicked(object sender, EventArgs e)
        {
            ShowSexySetDetails();
        }

        /// <summary>
        /// Turns the selection flags into entries in Game.Sets, logs the start with
        /// Game.StartGameInfo and pushes the game page. The guard means a tap with nothing selected
        /// does nothing.
        /// </summary>
        private void StartButtonClicked(object sender, EventArgs e)
        {
            if (IsBasicSetSelected == true || IsFiestaLocaSetSelected == true || IsHotSetSelected == true)
            {
                if (IsBasicSetSelected == true)
                    Game.Sets.Add(CardSet.BasicSet);
                if (IsFiestaLocaSetSelected == true)
                    Game.Sets.Add(CardSet.FiestaLocaSet);
                if (IsHotSetSelected == true)
                    Game.Sets.Add(CardSet.HotSet);

                eventTracker.SendEvent("started_game", Game.StartGameInfo());

                // PushAsync is not awaited, so this handler returns before the navigation
                // animation completes.
                Navigation.PushAsync(new GameField());
            }
        }

        private void RestoreButtonClicked(object sender, EventArgs e)
        {
            RestorePurchases();
        }

        /// <summary>
        /// The basic set needs no purchase, so a tap always toggles it.
        /// </summary>
        private void BasicSetFrameTapped(object sender, EventArgs e)
        {
            SelectBasicSet();
        }

        /// <summary>
        /// An unowned store set cannot be selected: tapping it opens its details overlay with the
        /// buy button instead.
        /// </summary>
        private void FiestaLocaSetFrameTapped(object sender, EventArgs e)
        {
            if (Game.InAppPurchases[CardSet.FiestaLocaSet] == true)
                SelectFiestaLocaSet();
            else
                ShowFiestaLocaSetDetails();
        }
        private void SexySetFrameTapped(object sender, EventArgs e)
        {
            if (Game.InAppPurchases[CardSet.HotSet] == true)
                SelectSexySet();
            else
                ShowSexySetDetails();
        }

        /// <summary>
        /// Both a tap on the dimmed backdrop and the close button dismiss the overlay the same way.
        /// </summary>
        private void BlackFrameTapped(object sender, EventArgs e)
        {
            CloseDetailsView();
        }

        private void CloseButtonClicked(object sender, EventArgs e)
        {
            CloseDetailsView();
        }

        /// <summary>
        /// Clears all three details flags as well as hiding the backdrop and overlay. This stops a
        /// later BuyButtonClicked from acting on an overlay that is no longer shown.
        /// </summary>
        private void CloseDetailsView()
        {
            IsBasicSetDetailsShown = false;
            IsFiestaLocaSetDetailsShown = false;
            IsHotSetDetailsShown = false;

            Frame BlackFrame = this.FindByName<Frame>("BlackFrame");
            BlackFrame.IsVisible = false;
            Frame DetailsFrame = this.FindByName<Frame>("DetailsFrame");
            DetailsFrame.IsVisible = false;
        }

        /// <summary>
        /// Chooses the product from the details flags. The basic overlay sets neither flag, so
        /// nothing is bought from it. The returned task is not awaited; MakePurchase reports its
        /// outcome through alerts.
        /// </summary>
        private void BuyButtonClicked(object sender, EventArgs e)
        {
            if (IsFiestaLocaSetDetailsShown == true)
            {
                MakePurchase(IAPProductIds[CardSet.FiestaLocaSet], "sipsuppayload");
            }
            if (IsHotSetDetailsShown == true)
            {
                MakePurchase(IAPProductIds[CardSet.HotSet], "sipsuppayload");
            }
        }

        /// <summary>
        /// Buys one product. It shows the loading overlay, connects, calls PurchaseAsync and, on
        /// the Purchased state, sets Game.InAppPurchases and the stored property for the matching
        /// set before showing a localised alert. It returns false when billing is unsupported, when
        /// connecting fails or when a billing error has no mapped message. Otherwise it reaches the
        /// end and returns true. The finally block disconnects, hides the loading overlay and
        /// closes the details overlay on every path inside the try.
        /// </summary>
        public async Task<bool> MakePurchase(string productId, string payload)
        {
            var errorTitle = "Error";
            var packTitle = "Pack";

            // Builds the name used in the success alert. An id matching neither entry keeps the
            // generic "Pack"; for example, the HotSet id gives "Sexy", so the English alert reads
            // "The Sexy pack has been successfully purchased!".
            if (productId == IAPProductIds[CardSet.FiestaLocaSet])
            {
                packTitle = "Fiesta Loca";
            }
            if (productId == IAPProductIds[CardSet.HotSet])
            {
                packTitle = "Sexy";
            }

            // Spanish and English share the same error title; only the loading text differs.
            switch (Game.Language)
            {
                case "fr":
                    errorTitle = "Erreur";
                    ShowLoading("Chargement...");
                    break;

                case "es":
                    errorTitle = "Error";
                    ShowLoading("Cargando...");
                    break;

                default:
                    errorTitle = "Error";
                    ShowLoading("Loading...");
                    break;
            }

            // Check that the billing service is available
            if (!CrossInAppBilling.IsSupported)
            {
                // This return happens before the try, so no disconnect is attempted and the
                // details overlay stays open.
                HideLoading();
                return false;
            }

            // Start Purchase
            try
            {
                var billing = CrossInAppBilling.Current;

                var connected = await billing.ConnectAsync();
                if (!connected)
                {
                    // Returning inside try still runs the finally block, so the loading overlay is
                    // hidden and the details overlay is closed.
                    return false;
                }

                //Purchase
                var purchase = await billing.PurchaseAsync(productId, ItemType.InAppPurchase, payload);

                //Possibility that a null came back, might have been canceled
                if (purchase == null)
                {
                    // Alerts are queued onto the UI thread because code after an await is not
                    // guaranteed to resume there.
                    switch (Game.Language)
                    {
                        case "fr":
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                DisplayAlert("Information", "Le pack n'a pas été acheté", "Ok");
                            });
                            break;

                        case "es":
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                DisplayAlert("Información", "El pack no fue comprado", "Ok");
                            });
                            break;

                        default:
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                DisplayAlert("Information", "Pack was not purchased", "Ok");
                            });
                            break;
                    }
                }
                else
                {
                    //Purchased, save this information
                    if (purchase.State == PurchaseState.Purchased)
                    {
                        // Both the in-memory flag and the persisted property are set.
                        // CheckLocalPurchases reads the property under the same CardSet.ToString()
                        // key on the next launch.
                        if (purchase.ProductId == IAPProductIds[CardSet.FiestaLocaSet])
                        {
                            Game.InAppPurchases[CardSet.FiestaLocaSet] = true;
                            Application.Current.Properties[CardSet.FiestaLocaSet.ToString()] = true;
                            // SavePropertiesAsync is not awaited, so the write continues in the
                            // background while the alert is shown.
                            Application.Current.SavePropertiesAsync();
                        }
                        if (purchase.ProductId == IAPProductIds[CardSet.HotSet])
                        {
                            Game.InAppPurchases[CardSet.HotSet] = true;
                            Application.Current.Properties[CardSet.HotSet.ToString()] = true;
                            Application.Current.SavePropertiesAsync();
                        }

                        switch (Game.Language)
                        {
                            case "fr":
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    DisplayAlert("Information", "Le pack " + packTitle + " a bien été acheté ! Profites-en bien !", "Ok");
                                });
                                break;

                            case "es":
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    DisplayAlert("Información", "El pack " + packTitle + " fue comprado con éxito! Disfruta!", "Ok");
                                });
                                break;

                            default:
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    DisplayAlert("Information", "The " + packTitle + " pack has been successfully purchased! Enjoy!", "Ok");
                                });
                                break;
                        }
                    }
                    else
                    {
                        // Any state other than Purchased, for example pending or failed, is
                        // reported as not bought and changes no ownership flag.
                        switch (Game.Language)
                        {
                            case "fr":
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    DisplayAlert(errorTitle, "Le pack n'a PAS été acheté", "Ok");
                                });
                                break;

                            case "es":
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    DisplayAlert(errorTitle, "El pack NO fue comprado", "Ok");
                                });
                                break;

                            default:
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    DisplayAlert(errorTitle, "Pack was NOT purchased", "Ok");
                                });
                                break;
                        }
                    }
                }
            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                // Maps known billing error codes to a localised message. Codes without a case
                // leave message empty.
                var message = string.Empty;

                //Switch error codes for the possible scenarios
                switch (purchaseEx.PurchaseError)
                {
                    case PurchaseError.AppStoreUnavailable:
                        switch (Game.Language)
                        {
                            case "fr":
                                message = "Le store a l'air d'être indisponible. Réessaie plus tard.";
                                break;

                            case "es":
                                message = "El store parece que no responde. Intenta de nuevo más tarde.";
                                break;

                            default:
                                message = "Currently the app store seems to be unavailable. Try again later.";
                                break;
                        }

                        break;

                    // GeneralError reuses the store-unavailable wording.
                    case PurchaseError.GeneralError:
                        switch (Game.Language)
                        {
                            case "fr":
                                message = "Le store a l'air d'être indisponible. Réessaie plus tard.";
                                break;

                            case "es":
                                message = "El store parece que no responde. Intenta de nuevo más tarde.";
                                break;

                            default:
                                message = "Currently the app store seems to be unavailable. Try again later.";
                                break;
                        }

                        break;

                    case PurchaseError.BillingUnavailable:
                        switch (Game.Language)
                        {
                            case "fr":
                                message = "Le système de paiement a l'air d'être indisponible. Réessaie plus tard.";
                                break;

                            case "es":
                                message = "El sistema de pago parece que no responde. Intenta de nuevo más tarde.";
                                break;

                            default:
                                message = "Billing seems to be unavailable, please try again later.";
                                break;
                        }

                        break;

                    case PurchaseError.PaymentInvalid:
                        switch (Game.Language)
                        {
                            case "fr":
                                message = "Le paiement n'a pas l'air d'être valide. Réeesaie s'il-te-plaît.";
                                break;

                            case "es":
                                message = "El pago no parece válido. Por favor, intenta de nuevo.";
                                break;

                            default:
                                message = "Payment seems to be invalid, please try again.";
                                break;
                        }

                        break;

                    case PurchaseError.PaymentNotAllowed:
                        switch (Game.Language)
                        {
                            case "fr":
                                message = "Le paiement n'a pas l'air d'être activé/autorisé. Réeesaie s'il-te-plaît.";
                                break;

                            case "es":
                                message = "El pago no parece activado/autorizado. Por favor, intenta de nuevo.";
                                break;

                            default:
                                message = "Payment does not seem to be enabled/allowed, please try again.";
                                break;
                        }

                        break;
                }
                // An unmapped error code ends the method with false and no alert; the finally
                // block still disconnects and tidies the overlays.
                if (string.IsNullOrWhiteSpace(message))
                    return false;

                Device.BeginInvokeOnMainThread(() =>
                {
                    DisplayAlert(errorTitle, message, "Ok");
                });
            }
            catch (Exception)
            {
            }
            finally
            {
                //Disconnect, it is okay if we never connected
                await CrossInAppBilling.Current.DisconnectAsync();
                // Closing the details overlay means that after a successful purchase the user taps
                // the frame again, which now selects the set because its flag is true.
                HideLoading();
                CloseDetailsView();
            }

            return true;
        }

        /// <summary>
        /// Loads the store prices for both purchasable sets and then applies the locally stored
        /// ownership flags. CheckLocalPurchases runs on every path: directly when billing is
        /// unsupported, and otherwise in the finally block, even after a failed connection or an
        /// exception. Prices that are not found stay empty.
        /// </summary>
        public async Task<bool> GetPurchaseInfo()
        {
            var errorTitle = "Error";

            // Only the French branch changes the error title; the Spanish branch keeps "Error".
            switch (Game.Language)
            {
                case "fr":
                    errorTitle = "Erreur";
                    ShowLoading("Chargement...");
                    break;

                case "es":
                    ShowLoading("Cargando...");
                    break;

                default:
                    ShowLoading("Loading...");
                    break;
            }

            // Check that the billing service is available
            if (!CrossInAppBilling.IsSupported)
            {
                // Without billing support, the page still restores ownership from
                // Application.Current.Properties, so purchases made earlier stay usable.
                CheckLocalPurchases();
                HideLoading();
                return false;
            }

            try
            {
                // Requests exactly the two ids in IAPProductIds, so the loop below can only match
                // those products.
                string[] productIds = { IAPProductIds[CardSet.FiestaLocaSet], IAPProductIds[CardSet.HotSet] };
                var billing = CrossInAppBilling.Current;

                var connected = await billing.ConnectAsync();
                if (!connected)
                {
                    return false;
                }

                // The store may return fewer items than requested; a missing product leaves its
                // price string unchanged.
                var items = await billing.GetProductInfoAsync(ItemType.InAppPurchase, productIds);

                foreach (var item in items)
                {
                    if (item.ProductId == IAPProductIds[CardSet.FiestaLocaSet])
                    {
                        FiestaLocaPackPrice = item.LocalizedPrice;
                    }
                    if (item.ProductId == IAPProductIds[CardSet.HotSet])
                    {
                        SexyPackPrice = item.LocalizedPrice;
                    }
                }
            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                // Unlike MakePurchase, this method has a case for ProductRequestFailed and treats
                // it as no Internet connection; GeneralError and other codes fall through to the
                // silent return.
                string message = string.Empty;
                //Switch error codes for the possible scenarios
                switch (purchaseEx.PurchaseError)
                {
                    case PurchaseError.AppStoreUnavailable:
                        switch (Game.Language)
                        {
                            case "fr":
                                message = "Le store a l'air d'être indisponible. Réessaie plus tard.";
                                break;

                            case "es":
                                message = "El store parece que no responde. Intenta de nuevo más tarde.";
                                break;

                            default:
                                message = "Currently the app store seems to be unavailable. Try again later.";
                                break;
                        }
                        break;

                    case PurchaseError.BillingUnavailable:
                        switch (Game.Language)
                        {
                            case "fr":
                                message = "Le système de paiement a l'air d'être indisponible. Réessaie plus tard.";
                                break;

                            case "es":
                                message = "El sistema de pago parece que no responde. Intenta de nuevo más tarde.";
                                break;

                            default:
                                message = "Billing seems to be unavailable, please try again later.";
                                break;
                        }
                        break;

                    case PurchaseError.ProductRequestFailed:
                        switch (Game.Language)
                        {
                            case "fr":
                                message = "Impossible de se connecter à Internet.";
                                break;

                            case "es":
                                message = "Imposible conectarse a Internet.";
                                break;

                            default:
                                message = "Not possible to connect to the Internet.";
                                break;
                        }
                        break;
                }

                // Returning here still runs the finally block, so CheckLocalPurchases and
                // HideLoading happen without an alert.
                if (string.IsNullOrWhiteSpace(message))
                    return false;

                Device.BeginInvokeOnMainThread(() =>
                {
                    DisplayAlert(errorTitle, message, "Ok");
                });
            }
            catch (Exception)
            {
            }
            finally
            {
                //Disconnect, it is okay if we never connected
                await CrossInAppBilling.Current.DisconnectAsync();
                // Runs after the disconnect on every path out of the try, so the stored ownership
                // flags are applied whether or not the price lookup succeeded.
                CheckLocalPurchases();
                HideLoading();
            }

            return true;
        }

        /// <summary>
        /// Connects and reports whether the store's in-app purchase list contains productId. A null
        /// list or a list with no match gives false. The finally block disconnects after each
        /// attempt, including the early return when connecting fails.
        /// </summary>
        public async Task<bool> WasItemPurchased(string productId)
        {
            var billing = CrossInAppBilling.Current;
            try
            {
                var connected = await billing.ConnectAsync();
                if (!connected)
                {
                    return false;
                }


                // The null-conditional check below treats a null result the same as an empty list.
                var purchases = await billing.GetPurchasesAsync(ItemType.InAppPurchase);

                //check purchases
                if (purchases?.Any(p => p.ProductId == productId) == true)
                {
                    return true;
                }
                return false;
            }
            catch (InAppBillingPurchaseException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                await billing.DisconnectAsync();
            }
            return true;
        }

        /// <summary>
        /// Rebuilds ownership from the store's purchase list. An empty list clears both sets.
        /// Otherwise it first clears each set whose id is absent and then sets the flag and shows a
        /// "restored" alert for each matching purchase. Example: a list holding only the HotSet id
        /// leaves FiestaLocaSet false and HotSet true, with one alert. Connection failures and
        /// exceptions show a localised error, and the finally block disconnects and hides the
        /// loading overlay.
        /// </summary>
        public async Task<bool> RestorePurchases()
        {
            var errorTitle = "Error";

            switch (Game.Language)
            {
                case "fr":
                    errorTitle = "Erreur";
                    ShowLoading("Chargement...");
                    break;

                case "es":
                    errorTitle = "Error";
                    ShowLoading("Cargando...");
                    break;

                default:
                    errorTitle = "Error";
                    ShowLoading("Loading...");
                    break;
            }

            // Unlike MakePurchase and GetPurchaseInfo, this method calls Current without first
            // checking IsSupported.
            var billing = CrossInAppBilling.Current;
            try
            {
                // A failed connection shows its own message and returns false; the finally block
                // still disconnects and hides the loading overlay.
                var connected = await billing.ConnectAsync();
                if (!connected)
                {
                    //Couldn't connect
                    switch (Game.Language)
                    {
                        case "fr":
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                DisplayAlert(errorTitle, "Impossible de restaurer les achats. Vérifiez votre connexion.", "Ok");
                            });
                            break;

                        case "es":
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                DisplayAlert(errorTitle, "Imposible restaurar las compras. Verifique su conexión.", "Ok");
                            });
                            break;

                        default:
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                DisplayAlert(errorTitle, "Impossible to restore purchases. Check your internet connection.", "Ok");
                            });
                            break;
                    }
                    return false;
                }

                // check for existing purchases 
                var purchases = await billing.GetPurchasesAsync(ItemType.InAppPurchase);

                // With no purchases on record, both sets are reset to unowned in memory and in
                // storage, so a later CheckLocalPurchases will not set them again.
                if (purchases.Count() < 1)
                {
                    switch (Game.Language)
                    {
                        case "fr":
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                DisplayAlert(errorTitle, "Aucun achat trouvé.", "Ok");
                            });
                            break;

                        case "es":
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                DisplayAlert(errorTitle, "No se encuentra ninguna compra.", "Ok");
                            });
                            break;

                        default:
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                DisplayAlert(errorTitle, "No purchases found to restore.", "Ok");
                            });
                            break;
                    }
                    // False is written explicitly rather than removing the key, so the cast in
                    // CheckLocalPurchases still finds a bool.
                    Game.InAppPurchases[CardSet.FiestaLocaSet] = false;
                    Application.Current.Properties[CardSet.FiestaLocaSet.ToString()] = false;
                    Game.InAppPurchases[CardSet.HotSet] = false;
                    Application.Current.Properties[CardSet.HotSet.ToString()] = false;

                    Application.Current.SavePropertiesAsync();

                    return false;
                }

                // restore this if the FiestaLocaPack wasn't found
                if (purchases.All(p => p.ProductId != IAPProductIds[CardSet.FiestaLocaSet]))
                {
                    Game.InAppPurchases[CardSet.FiestaLocaSet] = false;
                    Application.Current.Properties[CardSet.FiestaLocaSet.ToString()] = false;
                }
                // restore this if the SexyPack wasn't found
                if (purchases.All(p => p.ProductId != IAPProductIds[CardSet.HotSet]))
                {
                    Game.InAppPurchases[CardSet.HotSet] = false;
                    Application.Current.Properties[CardSet.HotSet.ToString()] = false;
                }
                Application.Current.SavePropertiesAsync();

                // Flags are set to true only after the absent ones have been cleared, so a set
                // that appears in the list always ends up true. Duplicate entries for one product
                // each repeat the write and the alert.
                foreach (var packFound in purchases)
                {
                    if (packFound.ProductId == IAPProductIds[CardSet.FiestaLocaSet])
                    {
                        Game.InAppPurchases[CardSet.FiestaLocaSet] = true;
                        Application.Current.Properties[CardSet.FiestaLocaSet.ToString()] = true;
                        Application.Current.SavePropertiesAsync();

                        switch (Game.Language)
                        {
                            case "fr":
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    DisplayAlert("Pack", "L'achat Pack Fiesta Loca a été restauré !", "Ok");
                                });
                                break;

                            case "es":
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    DisplayAlert("Pack", "La compra Pack Fiesta Loca fue restaurado!", "Ok");
                                });
                                break;

                            default:
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    DisplayAlert("Pack", "The Fiesta Loca Pack has been restored!", "Ok");
                                });
                                break;
                        }
                    }
                    if (packFound.ProductId == IAPProductIds[CardSet.HotSet])
                    {
                        Game.InAppPurchases[CardSet.HotSet] = true;
                        Application.Current.Properties[CardSet.HotSet.ToString()] = true;
                        Application.Current.SavePropertiesAsync();

                        switch (Game.Language)
                        {
                            case "fr":
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    DisplayAlert("Pack", "L'achat Pack Sexy a été restauré !", "Ok");
                                });
                                break;

                            case "es":
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    DisplayAlert("Pack", "La compra Pack Sexy fue restaurado!", "Ok");
                                });
                                break;

                            default:
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    DisplayAlert("Pack", "The Sexy Pack has been restored!", "Ok");
                                });
                                break;
                        }
                    }
                }
            }
            catch (InAppBillingPurchaseException)
            {
                //IAP Exception
                switch (Game.Language)
                {
                    case "fr":
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            DisplayAlert(errorTitle, "Impossible de restaurer les achats.", "Ok");
                        });
                        break;

                    case "es":
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            DisplayAlert(errorTitle, "Imposible restaurar las compras.", "Ok");
                        });
                        break;

                    default:
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            DisplayAlert(errorTitle, "Impossible to restore purchases.", "Ok");
                        });
                        break;
                }
            }
            catch (Exception)
            {
                //General exception
                switch (Game.Language)
                {
                    case "fr":
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            DisplayAlert(errorTitle, "Impossible de restaurer les achats.", "Ok");
                        });
                        break;

                    case "es":
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            DisplayAlert(errorTitle, "Imposible restaurar las compras.", "Ok");
                        });
                        break;

                    default:
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            DisplayAlert(errorTitle, "Impossible to restore purchases.", "Ok");
                        });
                        break;
                }
            }
            finally
            {
                //Disconnect, it is okay if we never connected
                await billing.DisconnectAsync();
                HideLoading();
            }
            // Reached after a restore, and also after either catch block has shown its error
            // alert.
            return true;
        }

        /// <summary>
        /// Brings ownership into line with the store's purchase list without any alerts. It only
        /// clears flags, for sets whose id is absent or when the list is empty; it never sets a
        /// flag to true. Exceptions are swallowed, and the finally block disconnects and hides the
        /// loading overlay.
        /// </summary>
        public async Task<bool> VerifyPurchases()
        {
            var billing = CrossInAppBilling.Current;
            try
            {
                // Reads the purchase list without calling ConnectAsync first.
                var purchases = await billing.GetPurchasesAsync(ItemType.InAppPurchase);

                if (purchases.Count() < 1)
                {
                    Game.InAppPurchases[CardSet.FiestaLocaSet] = false;
                    Application.Current.Properties[CardSet.FiestaLocaSet.ToString()] = false;
                    Game.InAppPurchases[CardSet.HotSet] = false;
                    Application.Current.Properties[CardSet.HotSet.ToString()] = false;

                    Application.Current.SavePropertiesAsync();

                    return false;
                }
                // restore this if the FiestaLocaPack wasn't found
                if (purchases.All(p => p.ProductId != IAPProductIds[CardSet.FiestaLocaSet]))
                {
                    Game.InAppPurchases[CardSet.FiestaLocaSet] = false;
                    Application.Current.Properties[CardSet.FiestaLocaSet.ToString()] = false;
                }
                // restore this if the SexyPack wasn't found
                if (purchases.All(p => p.ProductId != IAPProductIds[CardSet.HotSet]))
                {
                    Game.InAppPurchases[CardSet.HotSet] = false;
                    Application.Current.Properties[CardSet.HotSet.ToString()] = false;
                }
                // One save covers both possible changes made just above.
                Application.Current.SavePropertiesAsync();
            }
            catch (InAppBillingPurchaseException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                //Disconnect, it is okay if we never connected
                await billing.DisconnectAsync();
                HideLoading();
            }
            return true;
        }

        /// <summary>
        /// Copies persisted ownership into Game.InAppPurchases. A stored true sets the flag, while
        /// a stored false or a missing key leaves the in-memory value as it was. The key is the
        /// CardSet name, matching what MakePurchase and RestorePurchases write.
        /// </summary>
        public void CheckLocalPurchases()
        {
            if (Application.Current.Properties.ContainsKey(CardSet.FiestaLocaSet.ToString()))
            {
                // The cast requires the stored value to be a bool; this page only ever writes true
                // or false under these keys.
                var fiestaLocaIAP = (Boolean)Application.Current.Properties[CardSet.FiestaLocaSet.ToString()];
                if (fiestaLocaIAP)
                    Game.InAppPurchases[CardSet.FiestaLocaSet] = true;
            }
            if (Application.Current.Properties.ContainsKey(CardSet.HotSet.ToString()))
            {
                var sexyIAP = (Boolean)Application.Current.Properties[CardSet.HotSet.ToString()];
                if (sexyIAP)
                    Game.InAppPurchases[CardSet.HotSet] = true;
            }
        }

        /// <summary>
        /// Pulses LoadingImage between scale 1.3 and 1, each half taking 1700 ms, for as long as
        /// LoadingFrame is visible. Hiding the frame ends the loop only after the current pulse,
        /// which lasts up to 3.4 seconds per cycle.
        /// </summary>
        private async void StartLoadingAnimation()
        {
            Image LoadingImage = this.FindByName<Image>("LoadingImage");
            Frame LoadingFrame = this.FindByName<Frame>("LoadingFrame");

            while (LoadingFrame.IsVisible)
            {
                await LoadingImage.ScaleTo(1.3, 1700);
                await LoadingImage.ScaleTo(1, 1700);
            }
        }

        /// <summary>
        /// Only makes the loading frame visible and sets its caption; it does not start
        /// StartLoadingAnimation.
        /// </summary>
        public void ShowLoading(string shortText)
        {
            Frame LoadingFrame = this.FindByName<Frame>("LoadingFrame");
            Label LoadingLabel = this.FindByName<Label>("LoadingLabel");

            LoadingFrame.IsVisible = true;
            LoadingLabel.Text = shortText;
        }

        /// <summary>
        /// Hides the frame. This also ends any StartLoadingAnimation loop at its next check.
        /// </summary>
        public void HideLoading()
        {
            Frame LoadingFrame = this.FindByName<Frame>("LoadingFrame");
            LoadingFrame.IsVisible = false;
        }

        /// <summary>
        /// Shows the loading overlay for a fixed time. For example, seconds = 3 hides it once,
        /// three seconds later.
        /// </summary>
        private void SimulateLoading(int seconds)
        {
            ShowLoading("Loading...");
            // Returning false from the timer callback stops Device.StartTimer, so the callback
            // runs only once.
            Device.StartTimer(TimeSpan.FromSeconds(seconds), () =>
            {
                HideLoading();

                return false;
            });
        }
    }
}
