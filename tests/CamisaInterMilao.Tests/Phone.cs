/*
 * Launches the app under a culture and taps buttons on the UI thread. Tests run one at a time
 * because the culture, the UI thread and the device settings are shared static state.
 */
using System.Globalization;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CamisaInterMilao.Tests;

/// <summary>The app as a user meets it: launched on the Android stand-in, tapped by button text.</summary>
static class Phone
{
    public static Android.App.Activity Launch(string culture)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        return Android.App.Launcher.Launch();
    }

    public static Page Screen =>
        Application.Current.MainPage is NavigationPage navigation ? navigation.CurrentPage : Application.Current.MainPage;

    public static void Tap(string text)
    {
        var button = Screen.GetVisualTreeDescendants().OfType<Button>().Single(b => b.Text == text && b.IsVisible);
        // Run returns only once the click's posted work and its started async handlers have ended,
        // so asserts see the finished result.
        Android.OS.Looper.MainLooper.Run(((IButtonController)button).SendClicked);
    }

    public static T Find<T>(string name) where T : Element => Screen.FindByName<T>(name);
}
