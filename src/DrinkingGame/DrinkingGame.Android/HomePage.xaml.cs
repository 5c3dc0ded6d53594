/*
 * Sets up the start screen. It labels the play button in the current game language, shrinks the
 * title and button so they can grow in, shows the app version and starts two animations. Tapping
 * play queues a drinking warning alert and pushes the player selection page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using DrinkingGame.Utils;

namespace DrinkingGame
{
	public partial class HomePage : ContentPage
	{

        IFirebaseAnalytics eventTracker;

		public HomePage()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);


            eventTracker = DependencyService.Get<IFirebaseAnalytics>();
            eventTracker.SetScreenName("HomePageScreen", "HomePage");


			var playBtn = FindByName<Button>("PlayButton");
			// Game.Language picks the label, and any value other than "fr" or "es" falls back to
			// English.
			switch (Game.Language) {
				case "fr":
					playBtn.Text = "Jouer";
					break;
				case "es":
					playBtn.Text = "Jugar";
					break;
				default:
					playBtn.Text = "Play";
					break;
			}

			var titleImg = FindByName<Xamarin.Forms.Image>("TitleImage");

			// Both start at a tenth of full size so StartAppearanceAnimation can scale them up to
			// 1.
			titleImg.Scale = 0.1;
			playBtn.Scale = 0.1;

            VersionNumber.Text = VersionTracking.CurrentVersion;

			// Neither call is awaited, so the appearance and logo animations run at the same time.
			StartAppearanceAnimation();
			StartLogoAnimation();
		}

		private async void StartAppearanceAnimation()
		{
			var titleImg = FindByName<Xamarin.Forms.Image>("TitleImage");

			// The title finishes growing over 600 ms before the play button starts its 300 ms
			// grow.
			await titleImg.ScaleTo(1, 600);

			var playBtn = FindByName<Button>("PlayButton");
			await playBtn.ScaleTo(1, 300);
		}

		private async void StartLogoAnimation()
		{
			var logoImg = FindByName<Xamarin.Forms.Image>("LogoImage");
			// Pulses the logo for as long as the loop runs: up to 1.3 over 1700 ms, then back to 1
			// over 1700 ms.
			while (true)
			{
				await logoImg.ScaleTo(1.3, 1700);
				await logoImg.ScaleTo(1, 1700);
			}
		}

        void PlayButtonClicked(object sender, EventArgs e)	{
			switch (Game.Language)
			{
				case "fr":
					Device.BeginInvokeOnMainThread(() =>
					{
						// Actions to perform on UI thread
						DisplayAlert("Attention", "L'abus d'alcool est dangereux pour la santé, consommez avec modération", "Ok");
					});
					break;
				case "es":
					Device.BeginInvokeOnMainThread(() =>
					{
						// Actions to perform on UI thread
						DisplayAlert("Cuidado", "El consumo de alcohol en dañino para la salud, consumir con moderación", "Ok");
					});
					break;
				default:
					Device.BeginInvokeOnMainThread(() =>
					{
						// Actions to perform on UI thread
						DisplayAlert("Warning", "Alcohol abuse is dangerous for your health, drink wisely.", "Ok");
					});
					break;
			}
			// The alert is only queued, so the push happens without waiting for it to be
			// dismissed.
			Navigation.PushAsync(new PlayerSelection());
		}

    }
}
