/*
 * Builds the app with App as its MAUI application and the ad plugin registered, and adds one
 * shared ScreenshotService as the IScreenshotService.
 */
using Plugin.MauiMTAdmob.Extensions;

namespace CamisaInterMilao;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseMauiMTAdmob();

        // Camisa resolves it from MauiApplication.Current.Services.
        builder.Services.AddSingleton<IScreenshotService, CamisaInterMilao.Platforms.Android.ScreenshotService>();

        return builder.Build();
    }
}
