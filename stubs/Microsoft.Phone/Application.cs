// Stands in for the phone SDK: Silverlight's Application, whose LoadComponent fills an object from its embedded XAML.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }
        public SilverlightHost Host { get; } = new SilverlightHost();
        /// <summary>
        /// Items added here are only stored. Silverlight calls StartService on each item that
        /// implements IApplicationService when the app starts.
        /// </summary>
        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        // The phone theme's values for the keys that the pages look up; nothing paints with them.
        public Dictionary<string, object> Resources { get; } = new Dictionary<string, object>
        {
            ["PhoneFontFamilyNormal"] = "Segoe WP",
            ["PhoneFontSizeNormal"] = 20.0,
            ["PhoneForegroundBrush"] = "White",
            ["PhoneTextNormalStyle"] = "PhoneTextNormalStyle",
            ["PhoneTextTitle1Style"] = "PhoneTextTitle1Style",
        };

        /// <summary>
        /// Nothing in this stub raises UnhandledException. Silverlight raises it for an exception
        /// the app's code leaves unhandled.
        /// </summary>
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // resourceLocator is "/<assembly>;component/<file>", and the file is embedded in the component's assembly.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var path = resourceLocator.OriginalString.Split(";component/")[1];
            Fill(component, Xaml(component.GetType().Assembly, path), component);
        }

        internal static XElement Xaml(Assembly assembly, string path) =>
            XElement.Load(assembly.GetManifestResourceStream(path) ?? throw new ArgumentException("No XAML at " + path));

        // Sets target from element's attributes and children; events bind to root's methods, x:Name registers in root.
        static void Fill(object target, XElement element, object root)
        {
            var type = target.GetType();
            foreach (var attribute in element.Attributes())
            {
                var name = attribute.Name.LocalName;
                var dot = name.IndexOf('.');
                if (attribute.IsNamespaceDeclaration || attribute.Name == X + "Class")
                    continue;
                if (attribute.Name == X + "Name")
                    ((FrameworkElement)root).Names[((FrameworkElement)target).Name = attribute.Value] = target;
                else if (dot > 0)
                {
                    var owner = attribute.Name.Namespace == XNamespace.None ? element.GetDefaultNamespace() : attribute.Name.Namespace;
                    var setter = TypeOf(owner + name[..dot]).GetMethod("Set" + name[(dot + 1)..]);
                    setter.Invoke(null, new[] { target, Value(attribute.Value, setter.GetParameters()[1].ParameterType) });
                }
                else if (type.GetEvent(name) is EventInfo handled)
                    handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, root, attribute.Value));
                else
                {
                    var property = type.GetProperty(name);
                    property.SetValue(target, Value(attribute.Value, property.PropertyType));
                }
            }
            foreach (var child in element.Elements())
            {
                var dot = child.Name.LocalName.IndexOf('.');
                if (dot > 0)
                    foreach (var item in child.Elements())
                        ((IList)type.GetProperty(child.Name.LocalName[(dot + 1)..]).GetValue(target)).Add(Create(item, root));
                else if (target is Panel panel)
                    panel.Children.Add((UIElement)Create(child, root));
                else
                    ((ContentControl)target).Content = Create(child, root);
            }
        }

        static object Create(XElement element, object root)
        {
            var created = Activator.CreateInstance(TypeOf(element.Name));
            Fill(created, element, root);
            return created;
        }

        // The presentation namespace holds System.Windows.Controls and System.Windows; clr-namespace names its own.
        static Type TypeOf(XName name)
        {
            if (!name.NamespaceName.StartsWith("clr-namespace:"))
                return Type.GetType("System.Windows.Controls." + name.LocalName) ?? Type.GetType("System.Windows." + name.LocalName, true);
            var parts = name.NamespaceName["clr-namespace:".Length..].Split(";assembly=");
            return Type.GetType($"{parts[0]}.{name.LocalName}, {parts[1]}", true);
        }

        static object Value(string text, Type type)
        {
            // Only {StaticResource key} is understood here, and it is looked up in
            // Current.Resources alone. Silverlight resolves other markup extensions too, and it
            // searches element resources before the application's.
            var value = text.StartsWith("{StaticResource ") ? Current.Resources[text[16..^1]] : text;
            return type.IsInstanceOfType(value) ? value : TypeDescriptor.GetConverter(type).ConvertFromInvariantString((string)value);
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}
