// Stand-in for the phone's screen: shows the page on show as text and takes taps and typing.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace DrinkingGame.Droid
{
    public static class Phone
    {
        public static Page PageOnShow => ((NavigationPage)Application.Current.MainPage).PageOnShow;

        // The visible elements of the page on show, in order.
        public static IEnumerable<View> Visible() => Visible((PageOnShow as ContentPage)?.Content);

        static IEnumerable<View> Visible(View view)
        {
            if (view == null || !view.IsVisible)
                yield break;
            yield return view;
            var children = view switch
            {
                Layout<View> layout => layout.Children,
                ContentView content => new[] { content.Content },
                ScrollView scroll => new[] { scroll.Content },
                _ => Enumerable.Empty<View>()
            };
            foreach (var descendant in children.SelectMany(Visible))
                yield return descendant;
        }

        static string Name(View view) => view.XName == null ? "" : " " + view.XName;

        static bool Tappable(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

        static string Line(View view) => view switch
        {
            Button button => $"button{Name(view)}: {button.Text}" + (button.IsEnabled ? "" : " (disabled)"),
            Label label => $"label{Name(view)}: {label.Text}",
            Entry entry => $"entry: {entry.Text}",
            Image image => $"image{Name(view)}: {image.Source}" + (Tappable(image) ? " (tap)" : ""),
            _ when Tappable(view) => $"{view.GetType().Name.ToLowerInvariant()}{Name(view)} (tap)",
            Layout _ => null,
            _ => view.GetType().Name
        };

        public static string Screen() =>
            $"== {PageOnShow.GetType().Name} ==\n" + string.Join("\n", Visible().Select(Line).Where(line => line != null));

        // Taps a button by its x:Name or its text, or a tappable element by its name.
        public static bool Tap(string target)
        {
            var view = Visible().LastOrDefault(v => v.XName == target || (v is Button b && b.Text == target));
            if (view is Button button)
                button.SendClicked();
            else if (view != null && Tappable(view))
                view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList().ForEach(t => t.SendTapped(view));
            else
                return false;
            return true;
        }

        public static bool Type(string text)
        {
            var entry = Visible().OfType<Entry>().FirstOrDefault();
            if (entry != null)
                entry.Text = text;
            return entry != null;
        }
    }
}
