/*
 * Runs a reaction test. After a random delay the button shows TAP and a stopwatch starts, and the
 * first tap turns the elapsed time into a sip count from 1 to 5. Tapping before TAP appears costs
 * 5 sips. After any first tap, the page closes itself four seconds later.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Diagnostics;
using DrinkingGame.Utils;

namespace DrinkingGame
{
	public partial class SpeedTest : ContentPage
	{
        int SipsToDrink = 1;
		bool ReadyToTap = false;
		Stopwatch stopwatch = new Stopwatch();
		/// <summary>
		/// Shared by the delay timer and the tap handler, so only the first tap counts and an early
		/// tap keeps TAP from appearing.
		/// </summary>
		bool ScreenTapped = false;


        IFirebaseAnalytics eventTracker;

		public SpeedTest()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);

            eventTracker = DependencyService.Get<IFirebaseAnalytics>();
            eventTracker.SetScreenName("SpeedTestPageScreen", "SpeedTestPage");

			launchSpeedTestTimer();
		}


		private void launchSpeedTestTimer() {
			var random = new Random();
			// The delay is 3 to 8 whole seconds, since the upper bound of Next is exclusive.
			int randomSec = random.Next(3, 9);

			Device.StartTimer(TimeSpan.FromSeconds(randomSec), () =>
			{
				if (!ScreenTapped) {
					ReadyToTap = true;
					var playerBtn = FindByName<Button>("PlayerButton");
					playerBtn.Text = "TAP";
					stopwatch.Start();
				}
				return false;
			});
		}

		private void launchQuitTimer()
		{
			Device.StartTimer(TimeSpan.FromSeconds(4), () =>
			{
				if (Navigation.NavigationStack.Last() == this)
					Navigation.PopAsync(true);
				return false;
			});
		}

		void PlayerButtonClicked(object sender, EventArgs e) {
			if (!ScreenTapped) {
				var Btn = FindByName<Button>("PlayerButton");
				ScreenTapped = true;
				if (ReadyToTap) {
					stopwatch.Stop();
					// Each full 180 ms adds a sip to the base of 1. For example, 500 ms gives 500
					// / 180 = 2, so 3 sips, and anything from 720 ms reaches the cap of 5.
					int nbSec = (int)stopwatch.ElapsedMilliseconds / 180;
					SipsToDrink = SipsToDrink + nbSec;
					if (SipsToDrink > 5)
					{
						SipsToDrink = 5;
					}
					switch (Game.Language)
					{
						case "fr":
							Btn.Text = "Tu prends " + SipsToDrink.ToString() + " gorgée(s)";
							break;
						case "es":
							Btn.Text = "Toma " + SipsToDrink.ToString() + " sorbo(s)";
							break;
						default:
							Btn.Text = "You drink " + SipsToDrink.ToString() + " sip(s)";
							break;
					}
					// Drops the plural marker for a single sip and turns it into "s" otherwise.
					if (SipsToDrink < 2)
					{
						Btn.Text = Btn.Text.Replace("(s)", "");
					}
					else
					{
						Btn.Text = Btn.Text.Replace("(s)", "s");
					}
				}
				else
				{
					switch (Game.Language)
					{
						case "fr":
							Btn.Text = "Tu prends 5 gorgées";
							break;
						case "es":
							Btn.Text = "Toma 5 sorbos";
							break;
						default:
							Btn.Text = "You drink 5 sips";
							break;
					}
				}
				Btn.FontSize = 40;
				launchQuitTimer();
			}
		}
	}
}
