// Stand-in for the XAML build step of Xamarin.Forms: for each .xaml with an x:Class, writes the partial class's
// InitializeComponent(), which loads that XAML at run time, and a field for each x:Name.
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;

namespace XamlGenerator
{
    [Generator]
    public class XamlClassGenerator : IIncrementalGenerator
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2009/xaml";

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            var xamlFiles = context.AdditionalTextsProvider.Where(file => file.Path.EndsWith(".xaml"));
            context.RegisterSourceOutput(xamlFiles.Combine(context.CompilationProvider), (output, pair) =>
            {
                var text = pair.Left.GetText()?.ToString();
                var root = XDocument.Parse(text).Root;
                var xClass = root.Attribute(X + "Class")?.Value;
                if (xClass == null)
                    return;
                var dot = xClass.LastIndexOf('.');
                var code = new StringBuilder();
                var load = new StringBuilder();
                foreach (var element in root.Descendants().Where(e => e.Attribute(X + "Name") != null))
                {
                    var name = element.Attribute(X + "Name").Value;
                    var type = "global::" + TypeName(pair.Right, element.Name);
                    code.AppendLine($"        private {type} {name};");
                    load.AppendLine($"            {name} = FindByName<{type}>(\"{name}\");");
                }
                code.Insert(0, $"namespace {xClass.Substring(0, dot)}\n{{\n    partial class {xClass.Substring(dot + 1)}\n    {{\n");
                code.AppendLine("        private void InitializeComponent()\n        {");
                code.AppendLine($"            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, @\"{text.Replace("\"", "\"\"")}\");");
                code.Append(load).AppendLine("        }\n    }\n}");
                output.AddSource(xClass + ".xaml.g.cs", code.ToString());
            });
        }

        // The CLR type of a XAML element: from its clr-namespace, or from Xamarin.Forms and the namespaces that
        // an [assembly: XmlnsDefinition] maps onto the default xmlns.
        static string TypeName(Compilation compilation, XName name)
        {
            var xmlns = name.NamespaceName;
            var namespaces = xmlns.StartsWith("clr-namespace:")
                ? new[] { xmlns.Substring("clr-namespace:".Length).Split(';')[0] }
                : new[] { "Xamarin.Forms" }.Concat(compilation.Assembly.GetAttributes()
                    .Where(a => a.AttributeClass?.Name == "XmlnsDefinitionAttribute" && (string)a.ConstructorArguments[0].Value == xmlns)
                    .Select(a => (string)a.ConstructorArguments[1].Value));
            return namespaces.Select(ns => ns + "." + name.LocalName)
                .FirstOrDefault(full => compilation.GetTypeByMetadataName(full) != null) ?? "Xamarin.Forms." + name.LocalName;
        }
    }
}
