// Stands in for the phone SDK: the phone's frame, page and application service. The host (example/) raises
// what the phone would through the public Navigate, GoBack, RaiseLaunching and RaiseClosing.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : ContentControl
    {
        readonly Stack<object> backStack = new Stack<object>();

        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public bool CanGoBack => backStack.Count > 0;

        // Shows a new instance of the x:Class of the XAML at source in the app's assembly.
        public void Navigate(Uri source)
        {
            // The SDK's Navigate returns a bool and completes later. This one finishes before it
            // returns: either the page is shown and Navigated raised, or NavigationFailed is
            // raised and Content and the back stack stay as they were.
            object page;
            try
            {
                var assembly = Application.Current.GetType().Assembly;
                var xaml = Application.Xaml(assembly, source.OriginalString.TrimStart('/'));
                page = Activator.CreateInstance(assembly.GetType((string)xaml.Attribute(Application.X + "Class"), true));
            }
            catch (Exception e)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs { Exception = e });
                return;
            }
            if (Content != null)
                backStack.Push(Content);
            Show(page);
        }

        public void GoBack() => Show(backStack.Pop());

        void Show(object page)
        {
            Content = page;
            Navigated?.Invoke(this, new NavigationEventArgs { Content = page });
        }
    }

    public class PhoneApplicationPage : ContentControl
    {
        public SupportedPageOrientation SupportedOrientations { get; set; }
        public PageOrientation Orientation { get; set; }
        public object FontFamily { get; set; }
        public double FontSize { get; set; }
        public object Foreground { get; set; }
    }

    public enum SupportedPageOrientation { Portrait, Landscape, PortraitOrLandscape }

    public enum PageOrientation { Portrait, Landscape }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
        public object Content { get; set; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public Exception Exception { get; set; }
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }
        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;
        /// <summary>
        /// Nothing raises Activated or Deactivated here. The phone raises them when the app is
        /// resumed or left.
        /// </summary>
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
        public event EventHandler<ClosingEventArgs> Closing;

        public void RaiseLaunching() => Launching?.Invoke(this, new LaunchingEventArgs());
        public void RaiseClosing() => Closing?.Invoke(this, new ClosingEventArgs());
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public enum IdleDetectionMode { Enabled, Disabled }

    public static class SystemTray
    {
        public static void SetIsVisible(UIElement element, bool value) => element.Attached["SystemTray.IsVisible"] = value;
    }
}
