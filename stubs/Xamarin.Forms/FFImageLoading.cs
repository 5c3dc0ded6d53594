// Stand-in for Xamarin.FFImageLoading.Forms: the cached image is a plain image view.
namespace FFImageLoading.Forms
{
    public class CachedImage : Xamarin.Forms.Image { }
}
