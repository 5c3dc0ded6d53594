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
}
