// Stand-in for Xamarin.Forms: a plain object model that the pages build and change. It renders nothing;
// the host stand-in (stubs/DrinkingGame.Droid) shows it as text and the tests read it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public static class Forms
    {
        // What MainActivity's Forms.Init does for the phone: here, a fresh clock, screen records and store.
        public static void Init()
        {
            Clock.Reset();
            Page.Alerts.Clear();
            Device.OpenedUris.Clear();
            Plugin.Messaging.EmailMessenger.Sent.Clear();
            Plugin.InAppBilling.CrossInAppBilling.Current.Reset();
        }
    }

    // The one clock of timers and animations: nothing fires until it is advanced.
    public static class Clock
    {
        static readonly List<(TimeSpan Due, long Order, TimeSpan Interval, Func<bool> Callback)> timers = new();
        static long order;

        static TimeSpan Now;

        internal static void Reset()
        {
            timers.Clear();
            Now = TimeSpan.Zero;
        }

        internal static void Add(TimeSpan interval, Func<bool> callback) => timers.Add((Now + interval, order++, interval, callback));

        public static void Advance(TimeSpan span)
        {
            var end = Now + span;
            while (timers.Count > 0)
            {
                var next = timers.OrderBy(t => t.Due).ThenBy(t => t.Order).First();
                if (next.Due > end)
                    break;
                timers.Remove(next);
                Now = next.Due;
                if (next.Callback())
                    Add(next.Interval, next.Callback);
            }
            Now = end;
        }
    }

    public static class Device
    {
        public static readonly List<Uri> OpenedUris = new();

        /// <summary>
        /// Xamarin.Forms fires the callback on the UI thread as real time passes; this stub only
        /// queues it on Clock, so it fires only during Clock.Advance.
        /// </summary>
        public static void StartTimer(TimeSpan interval, Func<bool> callback) => Clock.Add(interval, callback);

        /// <summary>
        /// Runs the action at once on the calling thread, where Xamarin.Forms queues it to run
        /// later on the main thread.
        /// </summary>
        public static void BeginInvokeOnMainThread(Action action) => action();

        /// <summary>
        /// Only records the address, where Xamarin.Forms asks the platform to open it.
        /// </summary>
        public static void OpenUri(Uri uri) => OpenedUris.Add(uri);
    }

    public enum DependencyFetchTarget { GlobalInstance, NewInstance }

    public static class DependencyService
    {
        static readonly Dictionary<Type, object> services = new();

        public static void RegisterSingleton<T>(T service) where T : class => services[typeof(T)] = service;

        public static T Get<T>(DependencyFetchTarget fetchTarget = DependencyFetchTarget.GlobalInstance) where T : class =>
            services.TryGetValue(typeof(T), out var service) ? (T)service : null;
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class XmlnsDefinitionAttribute : Attribute
    {
        public string XmlNamespace { get; }
        public string ClrNamespace { get; }

        public XmlnsDefinitionAttribute(string xmlNamespace, string clrNamespace)
        {
            XmlNamespace = xmlNamespace;
            ClrNamespace = clrNamespace;
        }
    }

    // Names the property that a XAML element's children fill.
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ContentPropertyAttribute : Attribute
    {
        public string Name { get; }
        public ContentPropertyAttribute(string name) => Name = name;
    }

    public class BindableObject
    {
        internal readonly Dictionary<string, object> Attached = new();
    }

    public class Element : BindableObject
    {
        internal Dictionary<string, object> NameScope;

        public string StyleId { get; set; }
        // The x:Name the element was given in XAML, by which the host taps it.
        public string XName { get; internal set; }
        public ResourceDictionary Resources { get; set; }

        public T FindByName<T>(string name) => NameScope != null && NameScope.TryGetValue(name, out var found) ? (T)found : default;
    }

    public class VisualElement : Element
    {
        Style style;

        public bool IsVisible { get; set; } = true;
        public bool IsEnabled { get; set; } = true;
        public Color BackgroundColor { get; set; } = Color.Default;
        public double Opacity { get; set; } = 1;
        public double WidthRequest { get; set; } = -1;
        public double HeightRequest { get; set; } = -1;
        public Rectangle Bounds { get; internal set; } = new Rectangle(0, 0, -1, -1);
        public double Height => Bounds.Height;
        public double Scale { get; set; } = 1;

        public Style Style
        {
            get => style;
            set
            {
                style = value;
                foreach (var setter in value.Setters)
                    Xaml.XamlLoader.SetProperty(this, setter.Property, setter.Value);
            }
        }

        // Sets the scale at once and completes after its length on the clock.
        public Task<bool> ScaleTo(double scale, uint length = 250)
        {
            Scale = scale;
            var done = new TaskCompletionSource<bool>();
            Device.StartTimer(TimeSpan.FromMilliseconds(length), () => { done.SetResult(false); return false; });
            return done.Task;
        }
    }

    public class View : VisualElement
    {
        public Thickness Margin { get; set; }
        public LayoutOptions HorizontalOptions { get; set; } = LayoutOptions.Fill;
        public LayoutOptions VerticalOptions { get; set; } = LayoutOptions.Fill;
        public IList<IGestureRecognizer> GestureRecognizers { get; } = new List<IGestureRecognizer>();
    }

    public interface IGestureRecognizer { }

    public class TapGestureRecognizer : IGestureRecognizer
    {
        public event EventHandler Tapped;

        // What the phone does when the view is tapped: nothing while the view is disabled.
        public void SendTapped(View sender)
        {
            if (sender.IsEnabled)
                Tapped?.Invoke(sender, EventArgs.Empty);
        }
    }

    public abstract class Layout : View
    {
        public Thickness Padding { get; set; }
    }

    [ContentProperty("Children")]
    public abstract class Layout<T> : Layout where T : View
    {
        public IList<T> Children { get; } = new List<T>();
    }

    public enum StackOrientation { Vertical, Horizontal }

    public class StackLayout : Layout<View>
    {
        public StackOrientation Orientation { get; set; }
    }

    public class Grid : Layout<View>
    {
        public List<RowDefinition> RowDefinitions { get; } = new();
        public List<ColumnDefinition> ColumnDefinitions { get; } = new();

        public static void SetRow(BindableObject bindable, int value) => bindable.Attached["Grid.Row"] = value;
        public static void SetRowSpan(BindableObject bindable, int value) => bindable.Attached["Grid.RowSpan"] = value;
        public static void SetColumn(BindableObject bindable, int value) => bindable.Attached["Grid.Column"] = value;
        public static void SetColumnSpan(BindableObject bindable, int value) => bindable.Attached["Grid.ColumnSpan"] = value;
    }

    public class RowDefinition
    {
        public GridLength Height { get; set; } = GridLength.Star;
    }

    public class ColumnDefinition
    {
        public GridLength Width { get; set; } = GridLength.Star;
    }

    [Flags]
    public enum AbsoluteLayoutFlags { None = 0, All = 15 }

    public class AbsoluteLayout : Layout<View>
    {
        public static void SetLayoutBounds(BindableObject bindable, Rectangle bounds) => bindable.Attached["AbsoluteLayout.LayoutBounds"] = bounds;
        public static void SetLayoutFlags(BindableObject bindable, AbsoluteLayoutFlags flags) => bindable.Attached["AbsoluteLayout.LayoutFlags"] = flags;
    }

    [ContentProperty("Content")]
    public class ContentView : Layout
    {
        public View Content { get; set; }
    }

    public class Frame : ContentView
    {
        public float CornerRadius { get; set; } = -1;
        public bool HasShadow { get; set; } = true;
    }

    [ContentProperty("Content")]
    public class ScrollView : Layout
    {
        public View Content { get; set; }

        /// <summary>
        /// Completes at once without moving anything, where Xamarin.Forms scrolls the view.
        /// </summary>
        public Task ScrollToAsync(double x, double y, bool animated) => Task.CompletedTask;
    }

    public enum FontAttributes { None, Bold }

    public class Button : View
    {
        public string Text { get; set; }
        public Color TextColor { get; set; } = Color.Default;
        public double FontSize { get; set; } = 14;
        public FontAttributes FontAttributes { get; set; }

        public event EventHandler Clicked;

        // What the phone does when the button is tapped: nothing while it is disabled.
        public void SendClicked()
        {
            if (IsEnabled)
                Clicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public class Label : View
    {
        public string Text { get; set; }
        public Color TextColor { get; set; } = Color.Default;
        public double FontSize { get; set; } = 14;
        public FontAttributes FontAttributes { get; set; }
    }

    public class Entry : View
    {
        public string Text { get; set; }

        /// <summary>
        /// Returns true without focusing anything, where Xamarin.Forms asks the platform to focus
        /// the entry and reports whether it succeeded.
        /// </summary>
        public bool Focus() => true;
    }

    public enum Aspect { AspectFit, Fill }

    public class Image : View
    {
        public ImageSource Source { get; set; }
        public Aspect Aspect { get; set; }
    }

    public class ImageSource
    {
        public string File { get; private set; }

        /// <summary>
        /// Every string becomes a file source in this stub; Xamarin.Forms turns an absolute
        /// non-file URI into a URI source instead.
        /// </summary>
        public static implicit operator ImageSource(string file) => new ImageSource { File = file };

        public override string ToString() => File;
    }

    public class Page : VisualElement
    {
        // Every alert shown, for the host to print and the tests to read.
        public static readonly List<(string Title, string Message, string Cancel)> Alerts = new();

        /// <summary>
        /// Gives the app's main NavigationPage for every page, pushed or not, and null when
        /// MainPage is not a NavigationPage; Xamarin.Forms gives each page the navigation of its
        /// own container.
        /// </summary>
        public INavigation Navigation => Application.Current?.MainPage as NavigationPage;

        public Task DisplayAlert(string title, string message, string cancel)
        {
            // Records the alert and completes at once, where Xamarin.Forms shows a dialog and
            // completes only when it is dismissed.
            Alerts.Add((title, message, cancel));
            return Task.CompletedTask;
        }

        protected virtual void OnAppearing() { }

        protected virtual void OnDisappearing() { }

        internal void SendAppearing() => OnAppearing();

        internal void SendDisappearing() => OnDisappearing();
    }

    [ContentProperty("Content")]
    public class ContentPage : Page
    {
        public View Content { get; set; }
    }

    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }
        Task PushAsync(Page page);
        Task<Page> PopAsync(bool animated);
        Task PopToRootAsync();
        Task PushModalAsync(Page page);
        Task<Page> PopModalAsync();
    }

    public class NavigationPage : Page, INavigation
    {
        readonly List<Page> stack = new();
        readonly List<Page> modalStack = new();

        public NavigationPage(Page root)
        {
            stack.Add(root);
        }

        // The page on show: the top modal page, else the top of the stack.
        public Page PageOnShow => modalStack.Count > 0 ? modalStack[^1] : stack[^1];

        public IReadOnlyList<Page> NavigationStack => stack;

        /// <summary>
        /// Only records the value, since this stub has no navigation bar to hide.
        /// </summary>
        public static void SetHasNavigationBar(BindableObject page, bool value) => page.Attached["NavigationPage.HasNavigationBar"] = value;

        Page Change(Action change)
        {
            var shown = PageOnShow;
            shown.SendDisappearing();
            change();
            PageOnShow.SendAppearing();
            return shown;
        }

        public Task PushAsync(Page page) => Task.FromResult(Change(() => stack.Add(page)));

        public Task<Page> PopAsync(bool animated) =>
            Task.FromResult(stack.Count > 1 ? Change(() => stack.RemoveAt(stack.Count - 1)) : null);

        public Task PopToRootAsync() => Task.FromResult(stack.Count > 1 ? Change(() => stack.RemoveRange(1, stack.Count - 1)) : null);

        public Task PushModalAsync(Page page) => Task.FromResult(Change(() => modalStack.Add(page)));

        public Task<Page> PopModalAsync() =>
            Task.FromResult(modalStack.Count > 0 ? Change(() => modalStack.RemoveAt(modalStack.Count - 1)) : null);
    }

    public class Application : Element
    {
        public static Application Current { get; set; }

        public Application()
        {
            Current = this;
            Resources = new ResourceDictionary();
        }

        public Page MainPage { get; set; }
        public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();

        // Kept in memory: nothing is kept between runs.
        public Task SavePropertiesAsync() => Task.CompletedTask;
    }

    public class ResourceDictionary : Dictionary<string, object> { }

    [ContentProperty("Setters")]
    public class Style
    {
        public Type TargetType { get; set; }
        public IList<Setter> Setters { get; } = new List<Setter>();
    }

    public class Setter
    {
        public string Property { get; set; }
        public object Value { get; set; }
    }

    public struct Color
    {
        public double R { get; }
        public double G { get; }
        public double B { get; }
        public double A { get; }

        public Color(double r, double g, double b, double a = 1)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public static readonly Color Default = new Color(-1, -1, -1, -1);
        public static readonly Color White = new Color(1, 1, 1);

        // "#rgb", "#argb", "#rrggbb" or "#aarrggbb", the '#' optional; any other length gives Default.
        public static Color FromHex(string hex)
        {
            hex = hex.TrimStart('#');
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat(hex.Select(c => new string(c, 2)));
            if (hex.Length == 6)
                hex = "ff" + hex;
            if (hex.Length != 8)
                return Default;
            double Part(int i) => Convert.ToInt32(hex.Substring(i, 2), 16) / 255.0;
            return new Color(Part(2), Part(4), Part(6), Part(0));
        }
    }

    public struct Thickness
    {
        public double Left { get; }
        public double Top { get; }
        public double Right { get; }
        public double Bottom { get; }

        public Thickness(double uniformSize) : this(uniformSize, uniformSize, uniformSize, uniformSize) { }

        public Thickness(double horizontalSize, double verticalSize) : this(horizontalSize, verticalSize, horizontalSize, verticalSize) { }

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }

    public struct Rectangle
    {
        public double X { get; }
        public double Y { get; }
        public double Width { get; }
        public double Height { get; }

        public Rectangle(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }

    public enum GridUnitType { Absolute, Star }

    public struct GridLength
    {
        public double Value { get; }
        public GridUnitType GridUnitType { get; }

        public GridLength(double value, GridUnitType type = GridUnitType.Absolute)
        {
            Value = value;
            GridUnitType = type;
        }

        public static readonly GridLength Star = new GridLength(1, GridUnitType.Star);
    }

    /// <summary>
    /// A class holding just a name, with only these five values; Xamarin.Forms uses a struct of
    /// alignment and an expand flag.
    /// </summary>
    public sealed class LayoutOptions
    {
        readonly string name;

        LayoutOptions(string name) => this.name = name;

        public static readonly LayoutOptions Center = new("Center");
        public static readonly LayoutOptions Fill = new("Fill");
        public static readonly LayoutOptions StartAndExpand = new("StartAndExpand");
        public static readonly LayoutOptions CenterAndExpand = new("CenterAndExpand");
        public static readonly LayoutOptions FillAndExpand = new("FillAndExpand");

        public override string ToString() => name;
    }
}
