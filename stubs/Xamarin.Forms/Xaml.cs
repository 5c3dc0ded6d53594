// Stand-in for Xamarin.Forms.Xaml: builds a page's element tree from its XAML at run time, as the
// InitializeComponent() that stubs/XamlGenerator writes for each x:Class asks it to.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    /// <summary>
    /// Builds a page's element tree at run time by reflection: element names resolve to types,
    /// attributes set properties, attached properties, handlers and x:Name entries, and child
    /// elements fill a property element, a resource dictionary or the content property.
    /// </summary>
    public enum XamlCompilationOptions { Skip = 1, Compile = 2 }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class)]
    public sealed class XamlCompilationAttribute : Attribute
    {
        /// <summary>
        /// The options argument is dropped and no XamlCompilationOptions property is kept, unlike
        /// Xamarin.Forms, whose attribute stores it.
        /// </summary>
        public XamlCompilationAttribute(XamlCompilationOptions xamlCompilationOptions) { }
    }

    public static class Extensions
    {
        public static TXaml LoadFromXaml<TXaml>(this TXaml view, string xaml)
        {
            new XamlLoader(view).Load(XDocument.Parse(xaml).Root);
            return view;
        }
    }

    class XamlLoader
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2009/xaml";
        static readonly XNamespace Markup = "http://schemas.openxmlformats.org/markup-compatibility/2006";
        const string FormsXmlns = "http://xamarin.com/schemas/2014/forms";
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        readonly object root;
        readonly System.Collections.Generic.Dictionary<string, object> names = new();
        string[] ignorable = Array.Empty<string>();

        public XamlLoader(object root) => this.root = root;

        public void Load(XElement element)
        {
            ignorable = (element.Attribute(Markup + "Ignorable")?.Value ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries)
                .Select(prefix => element.GetNamespaceOfPrefix(prefix)?.NamespaceName).ToArray();
            if (root is Element rootElement)
                rootElement.NameScope = names;
            Fill(root, element);
        }

        object Create(XElement element)
        {
            var created = Activator.CreateInstance(Resolve(element.Name.NamespaceName, element.Name.LocalName));
            Fill(created, element);
            return created;
        }

        void Fill(object target, XElement element)
        {
            // A style first, so that the element's own values win over its setters.
            foreach (var attribute in element.Attributes().OrderBy(a => a.Name.LocalName != "Style"))
            {
                var ns = attribute.Name.NamespaceName;
                var name = attribute.Name.LocalName;
                if (attribute.IsNamespaceDeclaration || ignorable.Contains(ns) || attribute.Name.Namespace == Markup)
                    continue;
                if (attribute.Name.Namespace == X)
                {
                    if (name == "Name")
                    {
                        names[attribute.Value] = target;
                        ((Element)target).XName = attribute.Value;
                    }
                    continue;
                }
                var value = Value(attribute.Value);
                if (value == null)
                    continue;
                var dot = name.IndexOf('.');
                var eventInfo = target.GetType().GetEvent(name);
                if (dot > 0)
                {
                    var setter = Resolve(FormsXmlns, name.Substring(0, dot)).GetMethod("Set" + name.Substring(dot + 1));
                    setter.Invoke(null, new[] { target, Convert(value, setter.GetParameters()[1].ParameterType) });
                }
                else if (eventInfo != null)
                    eventInfo.AddEventHandler(target, Delegate.CreateDelegate(eventInfo.EventHandlerType, root, root.GetType().GetMethod(attribute.Value, Members)));
                else
                    SetProperty(target, name, value);
            }

            foreach (var child in element.Elements().Where(e => !ignorable.Contains(e.Name.NamespaceName)))
            {
                var dot = child.Name.LocalName.IndexOf('.');
                if (dot > 0)
                {
                    foreach (var item in child.Elements())
                        Add(target, child.Name.LocalName.Substring(dot + 1), item);
                }
                else if (target is ResourceDictionary dictionary)
                    dictionary.Add(child.Attribute(X + "Key").Value, Create(child));
                else
                    Add(target, target.GetType().GetCustomAttribute<ContentPropertyAttribute>(true).Name, child);
            }
        }

        void Add(object target, string propertyName, XElement element)
        {
            var property = target.GetType().GetProperty(propertyName);
            var value = Create(element);
            if (property.CanWrite && property.PropertyType.IsInstanceOfType(value))
                property.SetValue(target, value);
            else if (property.GetValue(target) is ResourceDictionary dictionary)
                dictionary.Add(element.Attribute(X + "Key").Value, value);
            else
                ((IList)property.GetValue(target)).Add(value);
        }

        // A markup extension's value: {StaticResource} from the page's or the application's resources,
        // {Binding} left unset (null); else the text itself.
        object Value(string text)
        {
            if (!text.StartsWith("{"))
                return text;
            var parts = text.Trim('{', '}').Split(' ', 2);
            // Any markup extension other than StaticResource, such as DynamicResource or x:Static,
            // also gives null here, so the attribute is skipped, whereas Xamarin.Forms evaluates
            // it.
            if (parts[0] != "StaticResource")
                return null;
            var key = parts[1].Trim();
            var pageResources = (root as Element)?.Resources;
            // Only the root page's resources and then the application's are searched, whereas
            // Xamarin.Forms also searches the resources of the enclosing elements in between.
            return pageResources != null && pageResources.TryGetValue(key, out var found) ? found : Application.Current.Resources[key];
        }

        internal static void SetProperty(object target, string name, object value)
        {
            var property = target.GetType().GetProperty(name);
            property.SetValue(target, Convert(value, property.PropertyType));
        }

        static Type Resolve(string xmlns, string name)
        {
            var namespaces = xmlns.StartsWith("clr-namespace:")
                ? new[] { xmlns.Substring("clr-namespace:".Length).Split(';')[0] }
                : AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(a => a.GetCustomAttributes<XmlnsDefinitionAttribute>())
                    .Where(d => d.XmlNamespace == xmlns).Select(d => d.ClrNamespace)
                    .Prepend("Xamarin.Forms");
            return namespaces.SelectMany(ns => AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(ns + "." + name)))
                .FirstOrDefault(t => t != null) ?? throw new InvalidOperationException($"XAML type {name} not found in {xmlns}");
        }

        static double[] Numbers(string text) =>
            text.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray();

        /// <summary>
        /// Text is converted only for the types listed here or through a public static field of the
        /// target type, whereas Xamarin.Forms uses each type's TypeConverter.
        /// </summary>
        static object Convert(object value, Type type)
        {
            if (!(value is string text) || type == typeof(string) || type == typeof(object))
                return value;
            if (type.IsEnum)
                return Enum.Parse(type, text, true);
            if (type == typeof(double) || type == typeof(float) || type == typeof(int) || type == typeof(bool))
                return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (type == typeof(ImageSource))
                return (ImageSource)text;
            if (type == typeof(Type))
                return Resolve(FormsXmlns, text);
            if (type == typeof(Color) && (text.StartsWith("#") || text.All(Uri.IsHexDigit)))
                return Color.FromHex(text);
            if (type == typeof(Thickness))
            {
                var n = Numbers(text);
                return n.Length == 1 ? new Thickness(n[0]) : n.Length == 2 ? new Thickness(n[0], n[1]) : new Thickness(n[0], n[1], n[2], n[3]);
            }
            if (type == typeof(Rectangle))
            {
                var n = Numbers(text);
                return new Rectangle(n[0], n[1], n[2], n[3]);
            }
            if (type == typeof(GridLength))
            {
                return text.EndsWith("*")
                    ? new GridLength(text == "*" ? 1 : Numbers(text.TrimEnd('*'))[0], GridUnitType.Star)
                    : new GridLength(Numbers(text)[0]);
            }
            // Named values: Color.White, LayoutOptions.Center...
            return type.GetField(text, BindingFlags.Public | BindingFlags.Static)?.GetValue(null)
                ?? throw new InvalidOperationException($"XAML value {text} is not a {type.Name}");
        }
    }
}
