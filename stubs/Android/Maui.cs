// Stand-in for the Android-only members of MAUI and Essentials that the app calls: the application
// and activity bases, Platform, the storage permission and the share sheet. On plain net10.0 they
// are missing or throw, so these take their place, compiled into the app with the Android stand-in.
using Microsoft.Extensions.DependencyInjection;

namespace Microsoft.Maui
{
    public abstract class MauiApplication : global::Android.App.Application
    {
        /// <summary>Android's JNI constructor: the application object becomes Current.</summary>
        protected MauiApplication(IntPtr handle, global::Android.Runtime.JniHandleOwnership ownership)
            : base(handle, ownership)
        {
            Current = this;
        }

        public static MauiApplication Current { get; private set; }

        public IServiceProvider Services { get; private set; }

        public IApplication Application { get; private set; }

        protected abstract MauiApp CreateMauiApp();

        public override void OnCreate()
        {
            Services = CreateMauiApp().Services;
            Application = Services.GetRequiredService<IApplication>();
            base.OnCreate();
        }
    }

    public class MauiAppCompatActivity : global::Android.App.Activity
    {
        /// <summary>The activity becomes current and shows the app's window.</summary>
        protected override void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
            Microsoft.Maui.ApplicationModel.Platform.CurrentActivity = this;
            base.OnCreate(savedInstanceState);
            var window = (Microsoft.Maui.Controls.Window)MauiApplication.Current.Application.CreateWindow(null);
            global::Android.App.Screen.Show(window, MauiApplication.Current.Services);
        }
    }
}

namespace Microsoft.Maui.ApplicationModel
{
    public static class Platform
    {
        public static global::Android.App.Activity CurrentActivity { get; internal set; }

        public static global::Android.Content.Context AppContext => Microsoft.Maui.MauiApplication.Current;
    }

    /// <summary>The storage permission, as the user answers Android's prompt.</summary>
    public static class Permissions
    {
        public class StorageWrite { }

        /// <summary>What the user gave and taps when asked: granted unless a test sets it to refuse.</summary>
        public static PermissionStatus Answer { get; set; } = PermissionStatus.Granted;

        public static Task<PermissionStatus> CheckStatusAsync<T>() => Task.FromResult(Answer);

        public static Task<PermissionStatus> RequestAsync<T>() => Task.FromResult(Answer);
    }
}

namespace Microsoft.Maui.ApplicationModel.DataTransfer
{
    /// <summary>The share sheet: the share target reads the file while it exists.</summary>
    public static class Share
    {
        /// <summary>Each request, with the bytes of its file as the share target read them.</summary>
        public static List<(ShareFileRequest Request, byte[] Bytes)> Shared { get; } = new();

        public static Task RequestAsync(ShareFileRequest request)
        {
            Shared.Add((request, File.ReadAllBytes(request.File.FullPath)));
            return Task.CompletedTask;
        }
    }
}
