/*
 * Android implementation of IScreenshotService. It captures the current activity's root view as
 * JPEG bytes, writes bytes into shared Pictures storage through MediaStore, and opens the system
 * share sheet for a file on disk. The methods share no state. A caller can hand
 * CaptureScreenshotAsync's result to SaveImageToGallery, which always labels the data image/jpeg.
 */
using System.IO;
using System.Threading.Tasks;

namespace CamisaInterMilao.Platforms.Android
{
    public class ScreenshotService : IScreenshotService
    {
        public async Task<byte[]> CaptureScreenshotAsync()
        {
            var view = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity.Window.DecorView.RootView;
            view.DrawingCacheEnabled = true;
            // The bitmap takes the view's current pixel size, so the view must already be laid
            // out; a zero width or height makes CreateBitmap throw.
            using var bitmap = global::Android.Graphics.Bitmap.CreateBitmap(view.Width, view.Height, global::Android.Graphics.Bitmap.Config.Argb8888);
            using var canvas = new global::Android.Graphics.Canvas(bitmap);
            view.Draw(canvas);

            using var stream = new MemoryStream();
            // Quality 100 is the highest JPEG setting. The encoded bytes go into the memory
            // stream, whose contents are returned.
            bitmap.Compress(global::Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, stream);

            return stream.ToArray();
        }

        public async Task<bool> SaveImageToGallery(byte[] imageData, string filename)
        {
            // Only Android 10 (Q) and later are handled. On older versions the method returns
            // false without saving anything.
            if (global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.Q)
            {
                var contentValues = new global::Android.Content.ContentValues();
                contentValues.Put(global::Android.Provider.MediaStore.IMediaColumns.DisplayName, filename);
                contentValues.Put(global::Android.Provider.MediaStore.IMediaColumns.MimeType, "image/jpeg");
                // The new entry gets the given display name and sits under Pictures/ in shared
                // storage.
                contentValues.Put(global::Android.Provider.MediaStore.IMediaColumns.RelativePath, "Pictures/");

                var resolver = Microsoft.Maui.ApplicationModel.Platform.AppContext.ContentResolver;
                var uri = resolver.Insert(global::Android.Provider.MediaStore.Images.Media.ExternalContentUri, contentValues);

                // A null uri means the MediaStore row wasn't created. In that case nothing is
                // written and false is returned.
                if (uri != null)
                {
                    using var outputStream = resolver.OpenOutputStream(uri);
                    // The whole array is written in one call before the stream is closed and true
                    // is returned.
                    await outputStream.WriteAsync(imageData, 0, imageData.Length);
                    outputStream.Close();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// filePath must name an existing file, so bytes from CaptureScreenshotAsync have to be
        /// written to disk before sharing.
        /// </summary>
        public async Task ShareImage(string filePath, string mimeType)
        {
            var shareRequest = new Microsoft.Maui.ApplicationModel.DataTransfer.ShareFileRequest
            {
                Title = "Share image",
                File = new Microsoft.Maui.ApplicationModel.DataTransfer.ShareFile(filePath, mimeType)
            };
            await Microsoft.Maui.ApplicationModel.DataTransfer.Share.RequestAsync(shareRequest);
        }
    }
}
