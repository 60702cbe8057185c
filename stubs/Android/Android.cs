// Stand-in for Android, the host, which this machine lacks (no SDK, no device): only the types and
// members that the app calls, doing the plain work of each, so that its code runs on plain .NET.
using System.Security.Cryptography;

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer, TransferLocalRef, TransferGlobalRef }
}

namespace Android.OS
{
    public class Bundle { }

    public enum BuildVersionCodes { P = 28, Q = 29, UpsideDownCake = 34 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>A current Android unless a test sets an older one.</summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.UpsideDownCake;
        }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode { Multiple, SingleTop, SingleTask, SingleInstance }

    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenLayout = 0x100, UiMode = 0x200, ScreenSize = 0x400, SmallestScreenSize = 0x800, Density = 0x1000 }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Application : Android.Content.Context
    {
        protected Application(IntPtr handle, Android.Runtime.JniHandleOwnership ownership) { }

        public virtual void OnCreate() { }
    }

    public class Activity : Android.Content.Context
    {
        public Android.Views.Window Window { get; } = new Android.Views.Window();

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }

        internal void Create(Android.OS.Bundle savedInstanceState) => OnCreate(savedInstanceState);
    }
}

namespace Android.Content
{
    public class Context
    {
        /// <summary>Every context reaches the one content provider of the device.</summary>
        public ContentResolver ContentResolver => ContentResolver.Device;
    }

    public class ContentValues
    {
        internal readonly Dictionary<string, string> Values = new();

        public void Put(string key, string value) => Values[key] = value;
    }

    /// <summary>The media provider: each inserted row is a file under the gallery folder.</summary>
    public class ContentResolver
    {
        internal static readonly ContentResolver Device = new();

        /// <summary>The device's shared storage, where inserted rows are written.</summary>
        public static string Gallery { get; } = Directory.CreateTempSubdirectory("gallery").FullName;

        readonly Dictionary<string, string> files = new();

        public Android.Net.Uri Insert(Android.Net.Uri uri, ContentValues values)
        {
            var folder = Path.Combine(Gallery, values.Values.GetValueOrDefault(Android.Provider.MediaStore.IMediaColumns.RelativePath, ""));
            Directory.CreateDirectory(folder);
            var row = Android.Net.Uri.Parse($"{uri}/{files.Count + 1}");
            files[row.ToString()] = Path.Combine(folder, values.Values[Android.Provider.MediaStore.IMediaColumns.DisplayName]);
            return row;
        }

        public Stream OpenOutputStream(Android.Net.Uri uri) => File.Create(files[uri.ToString()]);
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string text;

        Uri(string text) => this.text = text;

        public static Uri Parse(string text) => new Uri(text);

        public override string ToString() => text;
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public static class IMediaColumns
        {
            public const string DisplayName = "_display_name";
            public const string MimeType = "mime_type";
            public const string RelativePath = "relative_path";
        }

        public static class Images
        {
            public static class Media
            {
                public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/images/media");
            }
        }
    }
}

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags { Fullscreen = 0x400, ForceNotFullscreen = 0x800 }

    public class Window
    {
        public WindowManagerFlags Flags { get; private set; }
        public View DecorView { get; } = new View();

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;

        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;
    }

    public class View
    {
        /// <summary>The stand-in device's screen, in pixels; a test may shrink it.</summary>
        public int Width { get; set; } = 1080;
        public int Height { get; set; } = 2400;
        public bool DrawingCacheEnabled { get; set; }
        public View RootView => this;

        /// <summary>There is no renderer here: the view paints its plain black background.</summary>
        public void Draw(Android.Graphics.Canvas canvas) => Array.Fill(canvas.Bitmap.Pixels, unchecked((int)0xFF000000));
    }
}

namespace Android.Graphics
{
    public class Bitmap : IDisposable
    {
        public enum Config { Argb8888 }

        public enum CompressFormat { Jpeg, Png }

        public int Width { get; }
        public int Height { get; }
        internal int[] Pixels { get; }

        Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
            Pixels = new int[width * height];
        }

        /// <summary>Like Android, a zero width or height throws.</summary>
        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0)
                throw new ArgumentException("width and height must be > 0");
            return new Bitmap(width, height);
        }

        /// <summary>
        /// No image codec here: it writes the JPEG start and end markers around the size, the
        /// quality and a digest of the pixels.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            var writer = new BinaryWriter(stream);
            writer.Write(new byte[] { 0xFF, 0xD8 });
            writer.Write(Width);
            writer.Write(Height);
            writer.Write(quality);
            writer.Write(SHA256.HashData(System.Runtime.InteropServices.MemoryMarshal.AsBytes(Pixels.AsSpan())));
            writer.Write(new byte[] { 0xFF, 0xD9 });
            writer.Flush();
            return true;
        }

        public void Dispose() { }
    }

    public class Canvas : IDisposable
    {
        internal Bitmap Bitmap { get; }

        public Canvas(Bitmap bitmap) => Bitmap = bitmap;

        public void Dispose() { }
    }
}

namespace Android.Gms.Ads
{
    /// <summary>The ads SDK: an ad service, so it only notes that it was initialised.</summary>
    public static class MobileAds
    {
        public static bool Initialized { get; private set; }

        public static void Initialize(Android.Content.Context context) => Initialized = true;
    }
}

namespace _Microsoft.Android.Resource.Designer
{
    /// <summary>The app uses no Android resource by id, so the generated constants are empty.</summary>
    public class ResourceConstant { }
}
