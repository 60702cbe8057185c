/*
 * Screen capture, gallery saving and sharing contract, implemented on Android by
 * ScreenshotService.
 */
using System.Threading.Tasks;

public interface IScreenshotService
{
    Task<byte[]> CaptureScreenshotAsync();
    Task<bool> SaveImageToGallery(byte[] imageData, string filename);
    Task ShareImage(string filePath, string mimeType);
}
