/*
 * Builds the player-selection page, where each player is a tile button in a horizontal stack
 * followed by a trailing "+" tile. Tapping "+" appends a player, tapping a tile opens a modal
 * dialog to rename or delete that player, and Start hands the list to the shared Game state and
 * moves on. The Players list and the stack's children are kept in step by index: a tile's StyleId
 * holds its one-based position, so tile "n" maps to Players[n-1] and child n-1, while the "+" tile
 * holds "0". On construction the page seeds two default players or rebuilds tiles from
 * Game.Players. It then translates its texts for French or Spanish and may show a one-off info
 * overlay.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DrinkingGame.Utils;
using Xamarin.Forms;

namespace DrinkingGame
{
    public partial class PlayerSelection : ContentPage
    {
        /// <summary>
        /// Working player list; when Game.Players already has entries this is the same list object,
        /// so edits here change Game.Players even before Start is pressed.
        /// </summary>
        List<Player> Players;
        /// <summary>
        /// Number of player tiles; gives new tiles their StyleId position and decides whether the
        /// edit dialog offers Delete (only above two).
        /// </summary>
        int PlayerCount;
        /// <summary>
        /// Counter used only to number default names; it only ever grows, so after deleting the
        /// third of three players the next added one is still named number 4.
        /// </summary>
        int PlayerNameCount;
        IFirebaseAnalytics eventTracker;
        /// <summary>
        /// Key in Application.Current.Properties whose bool records whether the new-year overlay
        /// was already shown on the current 1 January.
        /// </summary>
        string NewYearEvent = "NewYearEvent";

        public PlayerSelection()
        {
            InitializeComponent();

            // Resolved through DependencyService, so a platform implementation must be registered
            // or the next call has nothing to call on.
            eventTracker = Xamarin.Forms.DependencyService.Get<IFirebaseAnalytics>();
            eventTracker.SetScreenName("PlayerSelectionScreen", "PlayerSelection");

            // An empty shared list means a fresh game: two default entries, with both counters at
            // 2 so the next added player becomes number 3.
            if (Game.Players.Count == 0)
            {
                Players = new List<Player> { new Player(1, "Player 1", 0, 0), new Player(2, "Player 2", 0, 0) };
                PlayerCount = 2;
                PlayerNameCount = 2;
            }
            else
            {
                // Existing players are reused, so the page's starting children are removed and
                // tiles are rebuilt one per player so StyleIds match list positions; index 1 is
                // removed before index 0 because removing 0 first would shift the second child
                // down.
                Players = Game.Players;
                PlayerCount = Players.Count;
                PlayerNameCount = Players.Count;
                var playerStack = this.FindByName<StackLayout>("playerStack");
                // remove the add button
                playerStack.Children.RemoveAt(1);
                // remove the first children
                playerStack.Children.RemoveAt(0);
                // Each call replaces the trailing child with the player's tile plus a fresh "+"
                // tile, so the "+" ends up last after the loop.
                foreach (var player in Players)
                {
                    AddButtonForExistingPlayer(player);
                }
            }

            NavigationPage.SetHasNavigationBar(this, false);
            // Translation only rewrites the English word "Player" and fixed texts for "fr" and
            // "es"; any other non-English language leaves texts unchanged.
            if (Game.Language != "en")
            {
                changePageLanguage();
            }
            ShowMessages();
        }

        /// <summary>
        /// Shows at most one overlay: the new-year one on the first open each 1 January, otherwise
        /// the game-mode announcement on the first launch of a tracked app version; example: opened
        /// twice on 1 January, it shows then sets the flag, so the second open skips it; on 2
        /// January the flag is cleared, so next year it shows again.
        /// </summary>
        void ShowMessages()
        {
            var showMessage = false;
            if (DateTime.Now.Day == 1 && DateTime.Now.Month == 1)
            {
                // A missing key and a stored false both count as not yet shown this year.
                if (!Application.Current.Properties.ContainsKey(NewYearEvent) || (Application.Current.Properties.ContainsKey(NewYearEvent) && !(bool)Application.Current.Properties[NewYearEvent]))
                {
                    showMessage = true;
                    Application.Current.Properties[NewYearEvent] = true;
                    // Not awaited; persisting the flag lets a restart later the same day see it
                    // and skip the overlay.
                    Application.Current.SavePropertiesAsync();
                }
            }
            else if (Application.Current.Properties.ContainsKey(NewYearEvent) && (bool)Application.Current.Properties[NewYearEvent])
            {
                // Clearing the flag on any other day re-arms the overlay for the next 1 January.
                Application.Current.Properties[NewYearEvent] = false;
                Application.Current.SavePropertiesAsync();
            }

            // Both overlays reuse the same InfoFrame controls, so the new-year message takes
            // priority and the announcement is not shown on that open.
            if (showMessage)
                ShowNewYearInfo();
            else if (Xamarin.Essentials.VersionTracking.IsFirstLaunchForVersion("1.1.0"))
                ShowNewBattleRoyaleInfo();
        }

        /// <summary>
        /// Rewrites default names in both Players and tile texts by replacing "Player", e.g.
        /// "Player 2" becomes "Joueur 2" in French, while a custom name without that word is left
        /// as typed.
        /// </summary>
        private void changePageLanguage()
        {
            for (int i = 0; i < Players.Count; i++)
            {
                switch (Game.Language)
                {
                    case "fr":
                        Players[i].Name = Players[i].Name.Replace("Player", "Joueur");
                        break;
                    case "es":
                        Players[i].Name = Players[i].Name.Replace("Player", "Jugador");
                        break;
                }
            }

            var playerStack = this.FindByName<StackLayout>("playerStack");
            // Stops before the last child, the "+" tile; the cast below assumes every other child
            // is a Button, which holds for the tiles this page adds.
            for (int i = 0; i < playerStack.Children.Count - 1; i++)
            {
                var btn = (Xamarin.Forms.Button)(playerStack.Children[i]);
                switch (Game.Language)
                {
                    case "fr":
                        btn.Text = btn.Text.Replace("Player", "Joueur");
                        break;
                    case "es":
                        btn.Text = btn.Text.Replace("Player", "Jugador");
                        break;
                }
            }

            // The Start button and the two labels get fixed translated texts; for other languages
            // the texts from the page markup stay.
            var btnStart = this.FindByName<Xamarin.Forms.Button>("StartButton");
            switch (Game.Language)
            {
                case "fr":
                    btnStart.Text = "Suivant";
                    break;
                case "es":
                    btnStart.Text = "Siguiente";
                    break;
            }

            var labelPlayer = this.FindByName<Xamarin.Forms.Label>("AddPlayersLabel");
            switch (Game.Language)
            {
                case "fr":
                    labelPlayer.Text = "Ajoute des participants";
                    break;
                case "es":
                    labelPlayer.Text = "Agrega jugadores";
                    break;
            }

            var labelEdit = this.FindByName<Label>("EditNamesLabel");
            switch (Game.Language)
            {
                case "fr":
                    labelEdit.Text = "Clique pour changer les noms";
                    break;
                case "es":
                    labelEdit.Text = "Dale clic para cambiar nombres";
                    break;
            }
        }

        /// <summary>
        /// Opens the edit dialog for the tapped tile and applies a non-empty result; StyleId "3",
        /// for example, parses to index 2 for both Players and the stack's children.
        /// </summary>
        async void EditButtonClicked(object sender, EventArgs e)
        {
            var btn = (Xamarin.Forms.Button)sender;
            var playerStack = this.FindByName<StackLayout>("playerStack");
            // PlayerCount is passed so the dialog can decide whether to offer Delete, and the list
            // and stack are passed so Delete can remove the entry in place.
            var result = await InputBox(Navigation, btn.Text, PlayerCount, playerStack, Int32.Parse(btn.StyleId) - 1, Players);
            // Cancel and Delete complete with null, and a blank entry is ignored, so in all three
            // cases the current name stays; accepted names are stored trimmed.
            if (result != null && result.Trim() != "" && result.Trim() != string.Empty)
            {
                Players[Int32.Parse(btn.StyleId) - 1].Name = result.Trim();
                btn.Text = result.Trim();
            }
            // Resyncs the counter after a possible delete, which shrinks the list without touching
            // PlayerCount.
            PlayerCount = Players.Count;
        }

        /// <summary>
        /// Both counters rise first, so the new tile's StyleId equals its position (PlayerCount
        /// tiles exist after the add) and its default name uses the next name number.
        /// </summary>
        void AddButtonClicked(object sender, EventArgs e)
        {
            PlayerCount++;
            PlayerNameCount++;
            var playerStack = this.FindByName<StackLayout>("playerStack");
            // remove the add button
            playerStack.Children.RemoveAt(playerStack.Children.Count - 1);
            // append a new player button
            string playerName = "";
            // The "{0:D}" pattern formats the name number as a plain integer, e.g. "Jugador 4".
            switch (Game.Language)
            {
                case "fr":
                    playerName = "Joueur {0:D}";
                    break;
                case "es":
                    playerName = "Jugador {0:D}";
                    break;
                default:
                    playerName = "Player {0:D}";
                    break;
            }

            // StyleId is the one-based position that EditButtonClicked later turns back into a
            // list index.
            Xamarin.Forms.Button newButton = new Xamarin.Forms.Button()
            {
                Text = String.Format(playerName, PlayerNameCount),
                StyleId = String.Format("{0:D}", PlayerCount),
                FontSize = 20,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.FromHex("#2ecc71"),
                TextColor = Color.White,
                WidthRequest = 150,
                HeightRequest = 150
            };
            // The same edit handler serves every tile; it locates the player through StyleId, not
            // through a captured variable.
            newButton.Clicked += EditButtonClicked;

            // The "+" tile was removed above and is recreated and appended after the new tile, so
            // it always stays the last child.
            playerStack.Children.Add(newButton);

            //add plus button again
            var addPlayerButton = new Xamarin.Forms.Button()
            {
                Text = "+",
                StyleId = "0",
                FontSize = 70,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.FromHex("#239954"),
                TextColor = Color.White,
                WidthRequest = 150,
                HeightRequest = 150
            };
            addPlayerButton.Clicked += AddButtonClicked;
            playerStack.Children.Add(addPlayerButton);

            //make scrollview go to the end
            ScrollView PlayerScrollView = this.FindByName<ScrollView>("PlayerScrollView");
            Xamarin.Forms.Button AddButton = this.FindByName<Xamarin.Forms.Button>("AddButton");
            // We do not need to scroll if the players still fit within the width of the page
            if ((playerStack.Bounds.Width + playerStack.Children[playerStack.Children.Count - 1].Bounds.Width) > this.Bounds.Width)
                PlayerScrollView.ScrollToAsync(playerStack.Bounds.Width - PlayerScrollView.Bounds.Width + playerStack.Children[playerStack.Children.Count - 1].Bounds.Width + 10, 0, true);

            // The list entry is appended after the tile, so it sits at index PlayerCount-1,
            // matching the tile's StyleId, and its name matches the tile text.
            switch (Game.Language)
            {
                case "fr":
                    Players.Add(new Player(1, String.Format("Joueur {0:D}", PlayerNameCount), 0, 0));
                    break;
                case "es":
                    Players.Add(new Player(1, String.Format("Jugador {0:D}", PlayerNameCount), 0, 0));
                    break;
                default:
                    Players.Add(new Player(1, String.Format("Player {0:D}", PlayerNameCount), 0, 0));
                    break;
            }
            Console.WriteLine(String.Format("Number of players: {0:D}", Players.Count));
        }

        /// <summary>
        /// Adds a tile for a player already in Players, so neither the list nor the counters change
        /// here.
        /// </summary>
        void AddButtonForExistingPlayer(Player player)
        {
            // After the trailing child is removed, Children.Count equals the number of existing
            // tiles, so Count + 1 is the new tile's one-based position; the first player gets "1".
            var playerStack = this.FindByName<StackLayout>("playerStack");
            // remove the add button
            playerStack.Children.RemoveAt(playerStack.Children.Count - 1);
            // append a new player button
            Xamarin.Forms.Button newButton = new Xamarin.Forms.Button()
            {
                Text = player.Name,
                StyleId = String.Format("{0:D}", playerStack.Children.Count + 1),
                FontSize = 20,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.FromHex("#2ecc71"),
                TextColor = Color.White,
                WidthRequest = 150,
                HeightRequest = 150
            };

            newButton.Clicked += EditButtonClicked;

            playerStack.Children.Add(newButton);

            //add plus button again
            var addPlayerButton = new Xamarin.Forms.Button()
            {
                Text = "+",
                StyleId = "0",
                FontSize = 70,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.FromHex("#239954"),
                TextColor = Color.White,
                WidthRequest = 150,
                HeightRequest = 150
            };
            addPlayerButton.Clicked += AddButtonClicked;
            playerStack.Children.Add(addPlayerButton);

            //make scrollview go to the end
            ScrollView PlayerScrollView = this.FindByName<ScrollView>("PlayerScrollView");
            Xamarin.Forms.Button AddButton = this.FindByName<Xamarin.Forms.Button>("AddButton");
            // Scrolls only when the stack plus the last child is wider than the page; the target
            // is stack width minus viewport width plus last child width plus 10, e.g. 480 - 360 +
            // 150 + 10 = 280.
            if ((playerStack.Bounds.Width + playerStack.Children[playerStack.Children.Count - 1].Bounds.Width) > this.Bounds.Width)
                PlayerScrollView.ScrollToAsync(playerStack.Bounds.Width - PlayerScrollView.Bounds.Width + playerStack.Children[playerStack.Children.Count - 1].Bounds.Width + 10, 0, true);

            Console.WriteLine(String.Format("Number of players: {0:D}", Players.Count));
        }

        //https://forums.xamarin.com/discussion/34912/showing-input-dialog-box-in-as-modal-page-in-xamarin-forms-xaml
        public static Task<string> InputBox(INavigation navigation, string currentName, int playerCount, StackLayout playerStack, int playerIndex, List<Player> players)
        {
            // wait in this proc, until user did input his name
            var tcs = new TaskCompletionSource<string>();
            // Builds a modal page with the current name and returns a task that only one of its
            // buttons completes: OK with the entry text, Cancel and Delete with null.
            string title = "";
            switch (Game.Language)
            {
                case "fr":
                    title = "Change le nom du joueur";
                    break;
                case "es":
                    title = "Cambia el nombre del jugador";
                    break;
                default:
                    title = "Edit player's name";
                    break;
            }
            var lblTitle = new Xamarin.Forms.Label { Text = title, HorizontalOptions = LayoutOptions.Center, FontAttributes = FontAttributes.Bold, FontSize = 20, TextColor = Color.FromHex("#2ecc71") };

            // The entry starts with the tile's current text, so pressing OK unchanged returns the
            // same name.
            var txtInput = new Entry { Text = currentName };

            // Guards against a second tap while the page is closing, since setting the task's
            // result twice throws.
            var answered = false;
            var btnOk = new Xamarin.Forms.Button { Text = "Ok", WidthRequest = 100, BackgroundColor = Color.FromHex("#239954"), TextColor = Color.White };
            btnOk.Clicked += async (s, e) =>
            {
                if (answered)
                    return;
                answered = true;
                // close page
                string result = txtInput.Text;
                // The modal is popped before the result is set, so the awaiting caller resumes
                // only after the page is gone.
                await navigation.PopModalAsync();
                // pass result
                tcs.SetResult(result);
            };

            var btnCancel = new Xamarin.Forms.Button { Text = "Cancel", WidthRequest = 100, BackgroundColor = Color.FromHex("#2ecc71"), TextColor = Color.White };
            btnCancel.Clicked += async (s, e) =>
            {
                if (answered)
                    return;
                answered = true;
                await navigation.PopModalAsync();
                tcs.SetResult(null);
            };

            var btnDelete = new Xamarin.Forms.Button { Text = "Delete", WidthRequest = 100, BackgroundColor = Color.FromHex("#cc392e"), TextColor = Color.White };
            btnDelete.Clicked += async (s, e) =>
            {
                if (answered)
                    return;
                answered = true;
                // remove the player, then close page
                DeletePlayer(playerStack, playerIndex, players, playerCount);
                await navigation.PopModalAsync();
                tcs.SetResult(null);
            };

            StackLayout deleteOkStackLayout;
            switch (Game.Language)
            {
                case "fr":
                    btnCancel.Text = "Annuler";
                    btnDelete.Text = "Supprimer";
                    break;
                case "es":
                    btnCancel.Text = "Cancelar";
                    btnDelete.Text = "Eliminar";
                    break;
            }
            // Delete is offered only above two players, so at least two players always remain.
            if (playerCount > 2)
            {
                deleteOkStackLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { btnDelete, btnCancel, btnOk } };
            }
            else
            {
                deleteOkStackLayout = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { btnCancel, btnOk } };
            }

            var stackLayout = new StackLayout
            {
                Padding = new Thickness(0, 40, 0, 0),
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Orientation = StackOrientation.Vertical,
                Children = { lblTitle, txtInput, deleteOkStackLayout }
            };

            var page = new ContentPage
            {
                Content = stackLayout
            };

            // Not awaited; focus is requested right after the push so the keyboard can open on the
            // name field.
            navigation.PushModalAsync(page);

            // return the information about what was entered
            txtInput.Focus();
            return tcs.Task;
        }

        /// <summary>
        /// Removes the player at the same index from the list and the stack, which works because
        /// tile n is child n-1 and Players[n-1], then renumbers every remaining StyleId.
        /// </summary>
        private static void DeletePlayer(StackLayout playerStack, int playerIndex, List<Player> players, int playerCount)
        {
            players.RemoveAt(playerIndex);
            playerStack.Children.RemoveAt(playerIndex);

            int i = 1;
            // Example: four tiles plus "+", deleting index 1 leaves three tiles and "+"; the loop
            // assigns "1", "2", "3", and the last child, where i equals Count, gets the "+" marker
            // "0".
            foreach (Xamarin.Forms.Button btn in playerStack.Children)
            {
                btn.StyleId = i.ToString();
                if (i == playerStack.Children.Count)
                    btn.StyleId = "0";
                i++;
            }
        }

        void StartButtonClicked(object sender, EventArgs e)
        {
            // Shares the list itself, not a copy, with the next page through Game.
            Game.Players = Players;
            Navigation.PushAsync(new SetSelection());
        }

        void BlackFrameTapped(object sender, EventArgs e)
        {
            CloseInfoView();
        }

        void CloseButtonClicked(object sender, EventArgs e)
        {
            CloseInfoView();
        }

        /// <summary>
        /// Both the tap on the dark backdrop and the close button end here; hiding the backdrop and
        /// the frame together keeps either one from staying on screen alone.
        /// </summary>
        void CloseInfoView()
        {
            var blackFrame = this.FindByName<Frame>("BlackFrame");
            blackFrame.IsVisible = false;

            var infoFrame = this.FindByName<Frame>("InfoFrame");
            infoFrame.IsVisible = false;
        }

        /// <summary>
        /// Each overlay method sets every colour, the image and the texts, because the new-year and
        /// game-mode overlays share the same controls and would otherwise inherit each other's
        /// look.
        /// </summary>
        void ShowNewYearInfo()
        {
            var infoFrame = this.FindByName<Frame>("InfoFrame");
            infoFrame.BackgroundColor = Color.FromHex("222222");

            var titleLabel = this.FindByName<Label>("TitleLabel");
            titleLabel.TextColor = Color.FromHex("FFFE5B");

            var descriptionLabel = this.FindByName<Label>("DescriptionLabel");
            descriptionLabel.TextColor = Color.FromHex("ffffff");

            var exampleLabel = this.FindByName<Label>("ExampleLabel");
            exampleLabel.TextColor = Color.FromHex("FFFE5B");

            var closeButton = this.FindByName<Xamarin.Forms.Button>("CloseButton");

            switch (Game.Language)
            {
                case "fr":
                    titleLabel.Text = "Bonne Année !";
                    descriptionLabel.Text = "SipSup vous souhaite à tous une bonné année.";
                    exampleLabel.Text = "Des cartes exclusives et temporaires se sont glissées dans le jeu.\nFêtez ça comme il se doit !";
                    break;
                case "es":
                    titleLabel.Text = "Feliz Año Nuevo!";
                    descriptionLabel.Text = "SipSup les desea un feliz año a todos.";
                    exampleLabel.Text = "Algunas cartas exclusivas y temporales se han agregado al juego.\nCelebren como se debe!";
                    break;
                default:
                    titleLabel.Text = "Happy New Year!";
                    descriptionLabel.Text = "SipSup wishes you a happy new year.";
                    exampleLabel.Text = "Some exclusive and temporal cards have been added to the game.\nParty like you should!";
                    break;
            }

            // The image and the visible flags are set last, so the overlay appears with its
            // content already in place.
            var infoImage = this.FindByName<Image>("InfoImage");
            infoImage.Source = "logonewyearblack_300.png";
            var blackFrame = this.FindByName<Frame>("BlackFrame");
            blackFrame.IsVisible = true;
            infoFrame.IsVisible = true;
        }

        /// <summary>
        /// Uses the same overlay controls as the new-year message, with a light frame, green titles
        /// and a different image.
        /// </summary>
        void ShowNewBattleRoyaleInfo()
        {
            var infoFrame = this.FindByName<Frame>("InfoFrame");
            infoFrame.BackgroundColor = Color.FromHex("EEEEEE");

            var titleLabel = this.FindByName<Label>("TitleLabel");
            titleLabel.TextColor = Color.FromHex("2ecc71");

            var descriptionLabel = this.FindByName<Label>("DescriptionLabel");
            descriptionLabel.TextColor = Color.FromHex("414141");

            var exampleLabel = this.FindByName<Label>("ExampleLabel");
            exampleLabel.TextColor = Color.FromHex("2ecc71");

            var closeButton = this.FindByName<Xamarin.Forms.Button>("CloseButton");

            switch (Game.Language)
            {
                case "fr":
                    titleLabel.Text = "Battle Royale !";
                    descriptionLabel.Text = "De nouveaux modes de jeu ont été ajoutés à SipSup !";
                    exampleLabel.Text = "Découvrez les modes Battle Royale et Roulette Russe pour encore plus de fun pendant vos parties. \nProfitez !";
                    break;
                case "es":
                    titleLabel.Text = "Battle Royale!";
                    descriptionLabel.Text = "Nuevos modos de juego han llegado!";
                    exampleLabel.Text = "Discubran Battle Royale y Ruleta Rusa para aún más diversión. \nA jugar!";
                    break;
                default:
                    titleLabel.Text = "Battle Royale!";
                    descriptionLabel.Text = "SipSup includes new game modes!";
                    exampleLabel.Text = "Get ready to play Battle Royale and Russian Roulette for even more entertainment. \nEnjoy!";
                    break;
            }

            // Makes the backdrop and frame visible; CloseInfoView hides both again.
            var infoImage = this.FindByName<Image>("InfoImage");
            infoImage.Source = "logobattleroyale_ingame.png";
            var blackFrame = this.FindByName<Frame>("BlackFrame");
            blackFrame.IsVisible = true;
            infoFrame.IsVisible = true;
        }

    }
}
