// Does the phone's part: launches FenveLor, delivers taps and the Back key, and prints what the page shows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using FenveLor;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

Phone.Launch();
Console.Write(Phone.Screen());
foreach (var step in args)
{
    Console.WriteLine("> " + step);
    var shown = Phone.Step(step);
    Console.Write(shown);
    if (shown == Phone.Closed)
        break;
}

public static class Phone
{
    public const string Closed = "(closed)\n";

    // Creates the app, raises Launching and navigates to the start page that the app's manifest names.
    public static App Launch()
    {
        var app = new App();
        PhoneApplicationService.Current.RaiseLaunching();
        var manifest = XElement.Load(typeof(App).Assembly.GetManifestResourceStream("Properties/WMAppManifest.xml"));
        XNamespace deployment = "http://schemas.microsoft.com/windowsphone/2009/deployment";
        var start = (string)manifest.Descendants(deployment + "DefaultTask").First().Attribute("NavigationPage");
        app.RootFrame.Navigate(new Uri("/" + start, UriKind.Relative));
        return app;
    }

    // "back" is the Back key; any other step taps the element of that x:Name. Returns what the phone then shows.
    public static string Step(string step)
    {
        var frame = (PhoneApplicationFrame)Application.Current.RootVisual;
        if (step != "back")
        {
            if (((FrameworkElement)frame.Content).FindName(step) is not UIElement element)
                return $"no element named {step}\n" + Screen();
            element.RaiseTap();
        }
        else if (frame.CanGoBack)
            frame.GoBack();
        else
        {
            PhoneApplicationService.Current.RaiseClosing();
            return Closed;
        }
        return Screen();
    }

    // The page that RootVisual shows: its class, then "name: text" for each TextBlock and HyperlinkButton.
    public static string Screen()
    {
        var page = ((ContentControl)Application.Current.RootVisual).Content;
        var lines = Walk(page).Select(e => e switch
        {
            TextBlock text => $"{text.Name}: {text.Text}\n",
            HyperlinkButton link => $"{link.Name}: {link.Content}\n",
            _ => "",
        });
        return $"[{page.GetType().Name}]\n" + string.Concat(lines);
    }

    static IEnumerable<object> Walk(object element) => element switch
    {
        Panel panel => panel.Children.SelectMany(Walk),
        ContentControl { Content: UIElement content } => Walk(content),
        _ => new[] { element },
    };
}
