/*
 * Launcher activity that runs the MAUI base setup, initializes the MTAdmob plugin with an app id
 * and the Google Mobile Ads SDK, then switches the window to full screen.
 */
using Android.App;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.OS;
using Android.Views;

namespace CamisaInterMilao
{
    /// <summary>
    /// Listed configuration changes, such as rotation, are handled by the activity instead of
    /// recreating it, so OnCreate does not run again for them.
    /// </summary>
    [Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
    public class MainActivity : MauiAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Plugin.MauiMTAdmob.CrossMauiMTAdmob.Current.Init(this, "ca-app-pub-0000000000000000~0000000000");

            MobileAds.Initialize(this);

            // Para manter a tela em tela cheia
            this.Window.AddFlags(WindowManagerFlags.Fullscreen);
            // Clearing ForceNotFullscreen stops it from overriding the Fullscreen flag set above.
            this.Window.ClearFlags(WindowManagerFlags.ForceNotFullscreen);
        }
    }
}
