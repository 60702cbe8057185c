/*
 * Tests saving the typed shirt to the gallery and sharing it. Each test starts on the 2024 home
 * kit with a name and number typed and the gallery emptied, so gallery assertions see only that
 * test's files. Dispose restores the permission answer and the Android version that some tests
 * change, since both are static.
 */
extern alias app;
using Android.Content;
using Android.OS;
using Permissions = app::Microsoft.Maui.ApplicationModel.Permissions;
using Share = app::Microsoft.Maui.ApplicationModel.DataTransfer.Share;
using Plugin.MauiMTAdmob;
using Menu = CamisaInterMilao.Menu;
using PermissionStatus = Microsoft.Maui.ApplicationModel.PermissionStatus;

namespace CamisaInterMilao.Tests;

public class SaveShareTests : IDisposable
{
    readonly Android.App.Activity activity;

    /// <summary>A 2024 home shirt on the editor, the gallery empty, the user typing a name and a number.</summary>
    public SaveShareTests()
    {
        activity = Phone.Launch("en");
        Phone.Tap("2024/2025");
        Phone.Tap("Home");
        Phone.Find<Entry>("Entry_name").Text = "LAUTARO";
        Phone.Find<Entry>("Entry_nro").Text = "9";
        foreach (var file in Gallery())
            File.Delete(file);
    }

    public void Dispose()
    {
        Permissions.Answer = PermissionStatus.Granted;
        Build.VERSION.SdkInt = BuildVersionCodes.UpsideDownCake;
    }

    static string[] Gallery() => Directory.GetFiles(ContentResolver.Gallery, "*", SearchOption.AllDirectories);

    /// <summary>
    /// Captures the window again. While the window's size is unchanged, the compressed bytes
    /// repeat, so equality shows that the file holds this capture.
    /// </summary>
    static byte[] Captured() => new Platforms.Android.ScreenshotService().CaptureScreenshotAsync().Result;

    static bool Visible(string name) => Phone.Find<VisualElement>(name).IsVisible;

    [Fact]
    public void Save_puts_the_typed_shirt_in_the_gallery_then_shows_the_alert_and_the_interstitial()
    {
        int shown = CrossMauiMTAdmob.Current.InterstitialsShown;

        Phone.Tap("Save");

        var saved = Assert.Single(Gallery());
        // The file is saved under Pictures as screenshot_ followed by eight digits, an underscore
        // and six digits, then .jpg.
        Assert.Matches(@"/Pictures/screenshot_\d{8}_\d{6}\.jpg$", saved);
        Assert.Equal(Captured(), File.ReadAllBytes(saved));
        Assert.Equal(("LAUTARO", "9"), (Phone.Find<Label>("Label_name").Text, Phone.Find<Label>("Label_nro").Text));
        // After saving, Share, Back and the banner show while Save and the name entry hide. The
        // typed texts move to the labels.
        Assert.Equal([true, true, true, false, false],
            new[] { "Btn_Share", "Btn_Voltar", "admob", "Btn_Save", "Entry_name" }.Select(Visible));
        Assert.Equal("Wallpaper saved to gallery successfully.", Android.App.Screen.Alerts.Last().Message);
        Assert.Equal(shown + 1, CrossMauiMTAdmob.Current.InterstitialsShown);
    }

    [Theory]
    [InlineData(PermissionStatus.Denied, BuildVersionCodes.UpsideDownCake)]
    [InlineData(PermissionStatus.Granted, BuildVersionCodes.P)]
    public void Save_refused_or_below_Android_10_saves_nothing_shows_no_success_and_the_rest_still_runs(PermissionStatus answer, BuildVersionCodes android)
    {
        Permissions.Answer = answer;
        Build.VERSION.SdkInt = android;
        int shown = CrossMauiMTAdmob.Current.InterstitialsShown;
        int alerts = Android.App.Screen.Alerts.Count;

        Phone.Tap("Save");

        // A refused permission or Android 9 writes no file, yet the page still switches to Share
        // and the interstitial still shows.
        Assert.Empty(Gallery());
        Assert.True(Visible("Btn_Share"));
        Assert.Equal(alerts, Android.App.Screen.Alerts.Count);
        Assert.Equal(shown + 1, CrossMauiMTAdmob.Current.InterstitialsShown);
    }

    [Fact]
    public void Share_hands_the_picture_to_the_share_sheet_deletes_it_and_resets_the_screen()
    {
        Phone.Tap("Save");
        Phone.Tap("Share");

        var (request, bytes) = Share.Shared.Last();
        // The picture is shared from a temporary JPEG file, which the share sheet read before the
        // file was deleted.
        Assert.Equal(("temp_image.jpg", "image/jpeg"), (Path.GetFileName(request.File.FullPath), request.File.ContentType));
        Assert.Equal(Captured(), bytes);
        Assert.False(File.Exists(request.File.FullPath));
        // After sharing, the entries get their default texts back and Save returns.
        Assert.Equal(("PUT YOUR NAME HERE", "10"), (Phone.Find<Entry>("Entry_name").Text, Phone.Find<Entry>("Entry_nro").Text));
        Assert.Equal([true, true, false, false],
            new[] { "Entry_name", "Btn_Save", "Label_name", "Btn_Share" }.Select(Visible));
    }

    [Fact]
    public void Share_failing_shows_the_error_then_the_menu_of_the_same_year()
    {
        Phone.Tap("Save");
        // A zero-width window makes CreateBitmap throw, so the capture inside Share fails.
        activity.Window.DecorView.Width = 0;

        Phone.Tap("Share");

        Assert.Equal("Error", Android.App.Screen.Alerts.Last().Title);
        // MainPage is replaced by a Menu rather than pushed onto the navigation stack.
        var menu = Assert.IsType<Menu>(Application.Current.MainPage);
        // The third button's colour identifies the 2024 Menu.
        Assert.Equal(Color.FromArgb("#FFB619"), menu.FindByName<Button>("btnThird").BackgroundColor);
    }
}
