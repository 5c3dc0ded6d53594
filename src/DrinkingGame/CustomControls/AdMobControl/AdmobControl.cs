using Xamarin.Forms;

namespace DrinkingGame.CustomControls.AdMobControl
{
    // The banner view; the platform's renderer loads the ad of AdUnitId into it
    public class AdmobControl : View
    {
        public string AdUnitId { get; set; }
    }
}
