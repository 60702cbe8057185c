using System.Globalization;

namespace CamisaInterMilao;

public partial class App : Application
{
    public App()
    {
        InitializeComponent();
        // The device's UI language as a two-letter code in capitals: EN, ES and IT get their
        // texts, any other falls to the pages' Portuguese.
        string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToUpperInvariant();
        // The pages hide the navigation bar and push and pop on this NavigationPage.
        MainPage = new NavigationPage(new MainPage(language));
    }
}
