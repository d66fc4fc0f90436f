// Stands in for the phone SDK: Silverlight's elements. Nothing renders: what only lays out or paints holds the value it is given.
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Phone.Controls;

namespace System.Windows
{
    public class UIElement
    {
        internal readonly Dictionary<string, object> Attached = new Dictionary<string, object>();

        /// <summary>
        /// Only RaiseTap raises Tap here. On the phone, touch input raises it.
        /// </summary>
        public event EventHandler<GestureEventArgs> Tap;

        // The host's tap on this element.
        public virtual void RaiseTap() => Tap?.Invoke(this, new GestureEventArgs());
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public string Name { get; set; }
        public object Margin { get; set; }
        public object Style { get; set; }

        public object FindName(string name) => Names.GetValueOrDefault(name);
    }
}

namespace System.Windows.Controls
{
    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
        public object Background { get; set; }
    }

    public class Grid : Panel
    {
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();

        public static void SetRow(UIElement element, int value) => element.Attached["Grid.Row"] = value;
    }

    public class RowDefinition
    {
        public object Height { get; set; }
    }

    public class StackPanel : Panel
    {
    }

    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class ScrollViewer : ContentControl
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
        public double FontSize { get; set; }
        public object TextWrapping { get; set; }
    }

    public class HyperlinkButton : ContentControl
    {
        public Uri NavigateUri { get; set; }

        /// <summary>
        /// The stub navigates to NavigateUri on Tap, while the SDK's HyperlinkButton navigates on
        /// Click.
        /// </summary>
        public override void RaiseTap()
        {
            base.RaiseTap();
            ((PhoneApplicationFrame)Application.Current.RootVisual).Navigate(NavigateUri);
        }
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Media.Animation
{
    // The pages import this namespace and use none of it: nothing animates.
    internal static class Storyboard
    {
    }
}
