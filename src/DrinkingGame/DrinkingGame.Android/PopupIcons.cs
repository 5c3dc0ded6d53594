/*
 * Maps the Xamarin.Forms XAML namespace to DrinkingGame so XAML can reference these Button and
 * Label subclasses, which add no members of their own.
 */
[assembly: Xamarin.Forms.XmlnsDefinition("http://xamarin.com/schemas/2014/forms", "DrinkingGame")]

namespace DrinkingGame
{
    public class RoundedSmallButton : Xamarin.Forms.Button
    {

    }

    public class RoundedButton : Xamarin.Forms.Button
    {

    }

    public class DeckButton : Xamarin.Forms.Button
    {

    }

    public class FullFrameButton : Xamarin.Forms.Button
    {

    }

    public class TitleLabel : Xamarin.Forms.Label
    {

    }
}
