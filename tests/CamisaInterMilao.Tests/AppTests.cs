/*
 * Drives the app through Phone as a user does: each test launches it under a culture, taps visible
 * buttons by their text and checks the page that Phone.Screen shows. A launch builds a fresh App
 * and MainPage, but CrossMauiMTAdmob.Current and the alert list are static and outlive each test,
 * so ad counts are read before a step and compared after it. The app alias picks the app
 * assembly's Platform.
 */
extern alias app;
using Android.Gms.Ads;
using WindowManagerFlags = Android.Views.WindowManagerFlags;
using Microsoft.Extensions.DependencyInjection;
using Plugin.MauiMTAdmob;
using Menu = CamisaInterMilao.Menu;

namespace CamisaInterMilao.Tests;

public class AppTests
{
    [Fact]
    public void Start_creates_the_app_its_first_page_and_the_activity_with_ads_and_fullscreen()
    {
        var activity = Phone.Launch("en");

        Assert.IsType<MainApplication>(MauiApplication.Current);
        Assert.IsType<App>(Application.Current);
        Assert.IsType<MainPage>(Phone.Screen);
        Assert.IsType<Platforms.Android.ScreenshotService>(MauiApplication.Current.Services.GetService<IScreenshotService>());
        Assert.IsType<MainActivity>(activity);
        Assert.Same(activity, app::Microsoft.Maui.ApplicationModel.Platform.CurrentActivity);
        Assert.Same(activity, CrossMauiMTAdmob.Current.Activity);
        Assert.Equal("ca-app-pub-0000000000000000~0000000000", CrossMauiMTAdmob.Current.AppId);
        Assert.True(MobileAds.Initialized);
        // Assert.Equal compares the whole flag set, so it holds only when Fullscreen is set and
        // ForceNotFullscreen is not.
        Assert.Equal(WindowManagerFlags.Fullscreen, activity.Window.Flags);
    }

    [Theory]
    [InlineData("2024/2025", "home24.png")]
    [InlineData("2023/2024", "home23.png")]
    [InlineData("2022/2023", "home22.png")]
    [InlineData("2021/2022", "home21.png")]
    [InlineData("2020/2021", "home20.png")]
    public void A_season_on_the_first_page_opens_its_menu(string season, string homeKit)
    {
        Phone.Launch("en");
        // A season is tapped by its text, and the test expects 2024/2025 to lead to the 2024 home
        // kit, home24.png.
        Phone.Tap(season);
        Assert.IsType<Menu>(Phone.Screen);

        Phone.Tap("Home");
        // The kit page shows its shirt as a file image background, named after the last two digits
        // of the year.
        Assert.Equal(homeKit, ((FileImageSource)Phone.Screen.BackgroundImageSource).File);
    }

    /// <summary>
    /// Classic seasons can share a font and still differ in name size: 1997/1998 and 1995/1996 both
    /// use INTER1996, at 30 and at 35.
    /// </summary>
    [Theory]
    [InlineData("2010/2011", "INTER2010", 30, false)]
    [InlineData("2009/2010", "INTER2009", 30, false)]
    [InlineData("1997/1998", "INTER1996", 30, true)]
    [InlineData("1995/1996", "INTER1996", 35, true)]
    [InlineData("1988/1989", "INTER1988", 20, false)]
    public void A_classic_season_opens_its_menu_with_the_third_kit_only_where_it_has_one(string season, string font, double nameSize, bool third)
    {
        Phone.Launch("en");
        Phone.Tap("Classics");
        Assert.IsType<Classicos>(Phone.Screen);

        Phone.Tap(season);
        // btnThird stays in the Menu's tree when hidden. Find reaches it by name where Tap would
        // not, because Tap skips invisible buttons.
        Assert.Equal(third, Phone.Find<Button>("btnThird").IsVisible);

        Phone.Tap("Home");
        var name = Phone.Find<Entry>("Entry_name");
        Assert.Equal((font, nameSize), (name.FontFamily, name.FontSize));
    }

    [Fact]
    public void Classicos_loads_the_interstitial_on_the_first_pick_shows_it_after_the_push_and_goes_back()
    {
        Phone.Launch("en");
        Phone.Tap("Classics");
        var ads = CrossMauiMTAdmob.Current;
        // The plugin instance is static, so the count is taken relative to what earlier tests
        // left.
        int shown = ads.InterstitialsShown;

        Phone.Tap("2010/2011");
        Assert.IsType<Menu>(Phone.Screen);
        // The interstitial is shown once the push has finished, so the Menu is already on screen.
        Assert.Equal(shown + 1, ads.InterstitialsShown);

        Phone.Tap("Back");
        Phone.Tap("2009/2010");
        // The page asked for one interstitial only, and it was shown.
        Assert.Equal(shown + 1, ads.InterstitialsShown);

        // The first Back pops the Menu to Classicos, and the second pops Classicos to MainPage.
        Phone.Tap("Back");
        Phone.Tap("Back");
        Assert.IsType<MainPage>(Phone.Screen);
    }

    [Fact]
    public void Menu_labels_and_colours_follow_language_and_year_a_kit_opens_Camisa_and_Back_pops()
    {
        Phone.Launch("es");
        Phone.Tap("2022/2023");
        Assert.Equal(["Local", "Visitante", "Tercera", "Volver"],
            new[] { "btnHome", "btnAway", "btnThird", "BotaoVoltar" }.Select(name => Phone.Find<Button>(name).Text));
        // The 2022 away button gets its own colour in the Menu.
        Assert.Equal(Color.FromArgb("#E6D140"), Phone.Find<Button>("btnAway").BackgroundColor);

        Phone.Tap("Tercera");
        Assert.Equal("tercera22.png", ((FileImageSource)Phone.Screen.BackgroundImageSource).File);

        // Volver on Camisa pops to the Menu, then Volver on the Menu pops to MainPage.
        Phone.Tap("Volver");
        Phone.Tap("Volver");
        Assert.IsType<MainPage>(Phone.Screen);
    }

    [Fact]
    public void Camisa_dresses_the_kit_by_year_and_kit_and_its_texts_by_language()
    {
        Phone.Launch("it");
        Phone.Tap("2024/2025");
        Phone.Tap("Maglia Trasferta");

        Assert.Equal(Color.FromArgb("#fff"), Phone.Screen.BackgroundColor);
        // The cast to ITextStyle lets the Entries and the Labels be checked alike.
        Assert.All(new[] { "Entry_name", "Label_name", "Entry_nro", "Label_nro" }.Select(name => (ITextStyle)Phone.Find<View>(name)), text =>
        {
            Assert.Equal(Color.FromArgb("#102F4B"), text.TextColor);
            Assert.Equal("INTER", text.Font.Family);
        });
        Assert.Equal((30, 350), (Phone.Find<Entry>("Entry_name").FontSize, Phone.Find<Label>("Label_nro").FontSize));
        Assert.Equal(["Da condividere", "Salva", "Tornare"],
            new[] { "Btn_Share", "Btn_Save", "Btn_Voltar" }.Select(name => Phone.Find<Button>(name).Text));
        Assert.Equal(("INSERISCI QUI IL TUO NOME", "10"), (Phone.Find<Entry>("Entry_name").Text, Phone.Find<Entry>("Entry_nro").Text));
    }

    [Fact]
    public void Back_on_Camisa_pops_to_the_menu()
    {
        Phone.Launch("en");
        Phone.Tap("2023/2024");
        Phone.Tap("Away");
        Phone.Tap("Back");

        Assert.IsType<Menu>(Phone.Screen);
        // Only MainPage and the Menu remain, since Back popped just Camisa.
        Assert.Equal(2, Phone.Screen.Navigation.NavigationStack.Count);
    }

    /// <summary>
    /// pt-BR and fr both land on the Portuguese texts, because their codes, PT and FR, match no
    /// case.
    /// </summary>
    [Theory]
    [InlineData("en", "Classics", "Back", "Home", "PUT YOUR NAME HERE")]
    [InlineData("es", "Clásicos", "Volver", "Local", "INTRODUZCA SU NOMBRE AQUI")]
    [InlineData("it", "Classici", "Tornare", "Maglia Casa", "INSERISCI QUI IL TUO NOME")]
    [InlineData("pt-BR", "Clássicos", "Voltar", "Tradicional", "DIGITE SEU NOME AQUI")]
    [InlineData("fr", "Clássicos", "Voltar", "Tradicional", "DIGITE SEU NOME AQUI")]
    public void The_device_language_picks_every_pages_texts_and_any_other_falls_to_Portuguese(string culture, string classics, string back, string home, string defaultName)
    {
        Phone.Launch(culture);
        Phone.Tap(classics);
        Assert.Equal(back, Phone.Find<Button>("BotaoVoltar").Text);

        // The same language reaches Classicos, the Menu it opens and the Camisa after that.
        Phone.Tap("1997/1998");
        Assert.Equal(back, Phone.Find<Button>("BotaoVoltar").Text);

        Phone.Tap(home);
        Assert.Equal((back, defaultName), (Phone.Find<Button>("Btn_Voltar").Text, Phone.Find<Entry>("Entry_name").Text));
    }

    [Fact]
    public void A_kit_with_no_case_keeps_the_XAML_colours()
    {
        Phone.Launch("en");
        // The page is built directly with kit 3 for 2010, which it has no case for, so nothing
        // replaces the XAML values.
        var page = new Camisa(2010, "EN", 3);

        Assert.Null(page.BackgroundImageSource);
        Assert.Equal(Color.FromArgb("#CC0D2E"), page.BackgroundColor);
        Assert.Equal(Color.FromArgb("#DA020E"), page.FindByName<Entry>("Entry_name").TextColor);
    }
}
