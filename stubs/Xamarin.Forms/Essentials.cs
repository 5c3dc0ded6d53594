// Stand-in for Xamarin.Essentials: the version tracking that the pages call.
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        // The app assembly's version, set once in the app's build file.
        public static string CurrentVersion => Application.Current.GetType().Assembly.GetName().Version.ToString(3);

        // Nothing is kept between runs, so each run is the first launch of the current version.
        public static bool IsFirstLaunchForVersion(string version) => version == CurrentVersion;
    }
}
