/*
 * Runs a one-off mystery box for a drawn card. For the kiss box, a single tap shows a random body
 * zone on the tapped button and the page closes four seconds later. For the drink box, the first
 * tap shows a sip count. A timer then resets the four buttons to "?" three seconds later and arms
 * a second stage, and the next tap names who drinks before the page closes. Two flags shared by
 * the tap handler and the timer keep this order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DrinkingGame.Utils;

namespace DrinkingGame
{
	public partial class MysteryBoxPage : ContentPage
	{
		public CardType BoxType;
		/// <summary>
		/// The three zone lists are index-aligned and must stay the same length, because one index
		/// drawn from the English count is used for whichever language is shown.
		/// </summary>
		List<string> KissZones_En = new List<string>() { "Neck", "Cheek", "Lips", "Forehead", "Ear", "Hand", "Eye", "Nose" };
		List<string> KissZones_Fr = new List<string>() { "Cou", "Joue", "Lèvres", "Front", "Oreille", "Main", "Oeil", "Nez" };
		List<string> KissZones_Es = new List<string>() { "Cuello", "Mejilla", "Labios", "Frente", "Oreja", "Mano", "Ojo", "Nariz" };
		/// <summary>
		/// Set on the first tap so that later taps skip the first stage.
		/// </summary>
		bool MysteryBoxActivated = false;
		/// <summary>
		/// Raised only by the drink transition timer and lowered by the next tap, so the target is
		/// picked once.
		/// </summary>
		bool MysteryBoxDrinkPart2Activated = false;


        IFirebaseAnalytics eventTracker;

		/// <summary>
		/// This constructor sets neither a box type nor an analytics tracker.
		/// </summary>
		public MysteryBoxPage()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
		}

		public MysteryBoxPage(CardType cardType)
		{
			
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);

            eventTracker = DependencyService.Get<IFirebaseAnalytics>();

            BoxType = cardType;
			if (cardType == CardType.MysteryBoxDrinkCard)
			{
				var mystBtn1 = FindByName<Button>("MysteryBox1Button");
				var mystBtn2 = FindByName<Button>("MysteryBox2Button");
				var mystBtn3 = FindByName<Button>("MysteryBox3Button");
				var mystBtn4 = FindByName<Button>("MysteryBox4Button");

				mystBtn1.BackgroundColor = Color.FromHex("2ecc71");
				mystBtn4.BackgroundColor = Color.FromHex("2ecc71");
				mystBtn1.FontSize = 25;
				mystBtn2.FontSize = 25;
				mystBtn3.FontSize = 25;
				mystBtn4.FontSize = 25;

                eventTracker.SetScreenName("MysteryBoxPageScreen", "MysteryBoxPage");
            }
			else if (cardType == CardType.MysteryBoxSexyCard) {
				var mystBtn1 = FindByName<Button>("MysteryBox1Button");
				var mystBtn4 = FindByName<Button>("MysteryBox4Button");

				mystBtn1.BackgroundColor = Color.FromHex("cc392e");
				mystBtn4.BackgroundColor = Color.FromHex("cc392e");

                eventTracker.SetScreenName("KissBoxPageScreen", "KissBoxPage");
            }
		}

		private void LaunchQuitTimer()
		{
			Device.StartTimer(TimeSpan.FromSeconds(4), () =>
			{
				// Pops only if this page is still on top of the stack, so nothing closes if the
				// user has already left. Returning false makes the timer fire once.
				if (Navigation.NavigationStack.Last() == this)
					Navigation.PopAsync(true);
				return false;
			});
		}

		private void MysteryBoxSexyAction(object sender)
		{
			var random = new Random();
			int randomIndex = random.Next(0, KissZones_En.Count);
			var button = (Button)sender;
			switch (Game.Language)
			{
				case "fr":
					button.Text = KissZones_Fr[randomIndex];
                    break;
				case "es":
					button.Text = KissZones_Es[randomIndex];
                    break;
				default:
					button.Text = KissZones_En[randomIndex];
                    break;
			}
		}

		private void MysteryBoxDrinkAction(object sender)
		{
			var random = new Random();
			var button = (Button)sender;
			// Next(2, 8) yields 2 to 7, and 7 is shown as a whole glass, so numeric counts run
			// from 2 to 6.
			var randomInt = random.Next(2, 8);

			switch (Game.Language)
			{
				case "fr":
					if (randomInt == 7)
					{
						button.Text = "Cul sec pour...";
					}
					else
					{
						button.Text = randomInt.ToString() + " gorgées pour...";
					}
					break;
				case "es":
					if (randomInt == 7)
					{
						button.Text = "Todo el vaso para...";
					}
					else
					{
						button.Text = randomInt.ToString() + " sorbos para...";
					}
					break;
				default:
					if (randomInt == 7)
					{
						button.Text = "Bottoms up for...";
					}
					else
					{
						button.Text = randomInt.ToString() + " sips for...";
					}
					break;
			}

			// Starts the three-second delay before the second stage can be tapped.
			LaunchDrinkActionTransitionTimer();
		}

		private void LaunchDrinkActionTransitionTimer()
		{
			Device.StartTimer(TimeSpan.FromSeconds(3), () =>
			{
				var mystBtn1 = FindByName<Button>("MysteryBox1Button");
				var mystBtn2 = FindByName<Button>("MysteryBox2Button");
				var mystBtn3 = FindByName<Button>("MysteryBox3Button");
				var mystBtn4 = FindByName<Button>("MysteryBox4Button");

				mystBtn1.BackgroundColor = Color.FromHex("9a45d4");
				mystBtn4.BackgroundColor = Color.FromHex("9a45d4");
				mystBtn2.BackgroundColor = Color.FromHex("2ecc71");
				mystBtn3.BackgroundColor = Color.FromHex("2ecc71");

				mystBtn1.Text = "?";
				mystBtn2.Text = "?";
				mystBtn3.Text = "?";
				mystBtn4.Text = "?";

				MysteryBoxDrinkPart2Activated = true;
				return false;
			});
		}

		private void MysteryBoxDrinkActionPart2(object sender)
		{
			var random = new Random();
			var button = (Button)sender;

			List<String> players_en = new List<String>() { "Everyone", "All the girls", "All the boys" };
			List<String> players_fr = new List<String>() { "Tout le monde", "Les filles", "Les mecs" };
			List<String> players_es = new List<String>() { "Todos", "Las chicas", "Los chicos" };

			// Player names follow the three group entries in the same order in each list, so one
			// index fits all languages. With two players, rand is 0 to 4, and 3 picks the first
			// player.
			foreach (Player player in Game.Players)
			{
				players_fr.Add(player.Name);
				players_es.Add(player.Name);
				players_en.Add(player.Name);
			}

			var rand = random.Next(0, players_en.Count);
			switch (Game.Language)
			{
				case "fr":
					button.Text = players_fr[rand];
					break;
				case "es":
					button.Text = players_es[rand];
					break;
				default:
					button.Text = players_en[rand];
					break;
			}
		}

		private void MysteryBoxButtonClicked(object sender, EventArgs e)
		{
			// The first tap runs the stage for the box type. For the drink box the part-two flag
			// is still false at this point, so the same tap cannot also pick the target.
			if (!MysteryBoxActivated) {
				MysteryBoxActivated = true;
				if (BoxType == CardType.MysteryBoxSexyCard)
				{
					MysteryBoxSexyAction(sender);
					LaunchQuitTimer();
				}
				if (BoxType == CardType.MysteryBoxDrinkCard)
				{
					MysteryBoxDrinkAction(sender);
				}
			}

			if (MysteryBoxDrinkPart2Activated)
			{
				MysteryBoxDrinkPart2Activated = false;
				if (BoxType == CardType.MysteryBoxDrinkCard)
				{
					MysteryBoxDrinkActionPart2(sender);
					LaunchQuitTimer();
				}
			}
		}
	}
}
