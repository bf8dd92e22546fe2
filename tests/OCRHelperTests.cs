/*
 * Exercises the static OCRHelper members with xUnit: language lookup by name or code, the ordered
 * file-type list, extension, URL and content-type checks, content-type mapping, file-lock
 * detection and image download. The download test picks a free loopback port and serves one
 * generated PNG from an HttpListener on a background task. It then checks the size of the bitmap
 * that OCRHelper returns and that a non-http scheme yields null.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace Common.Tests
{
    public class OCRHelperTests
    {
        [Fact]
        public void GetLanguageFromStringFindsByNameOrCodeInAnyCase()
        {
            Assert.Equal("ger", OCRHelper.GetLanguageFromString("GERMAN").LanguageCode);
            Assert.Equal("German", OCRHelper.GetLanguageFromString("Ger").LanguageName);
            // Empty input matches no language and throws just like an unknown name.
            Assert.Throws<InvalidOperationException>(() => OCRHelper.GetLanguageFromString(""));
            Assert.Throws<InvalidOperationException>(() => OCRHelper.GetLanguageFromString("klingon"));
        }

        [Fact]
        public void FileTypesStartWithAutoThenPairNamesWithExtensions()
        {
            // Order is asserted too: the automatic entry comes first, and its code is the
            // capitalised "Auto" while the others are lowercase dotted extensions.
            Assert.Equal(
                new[] { "Detect Automatically .Auto", "PDF .pdf", "PNG .png", "JPG/JPEG .jpg", "BMP .bmp", "GIF .gif" },
                OCRHelper.FileTypes.Select(t => t.FileTypeName + " " + t.FileTypeCode));
        }

        [Fact]
        public void ValidationAcceptsAllowedValuesOnly()
        {
            // ".jpeg" passes although the listed JPG code is ".jpg", and an upper-case name
            // passes, so the URL check accepts spellings beyond the listed codes and ignores case.
            Assert.True(OCRHelper.IsValidUrl("http://127.0.0.1/scan.jpeg"));
            Assert.True(OCRHelper.IsValidUrl("http://127.0.0.1/SCAN.PNG"));
            Assert.False(OCRHelper.IsValidUrl("http://127.0.0.1/scan.tiff"));
            Assert.True(OCRHelper.IsValidExtension(".PNG"));
            Assert.False(OCRHelper.IsValidExtension(".exe"));
            Assert.True(OCRHelper.IsValidContentType("Image/GIF"));
            Assert.False(OCRHelper.IsValidContentType("text/html"));
        }

        [Fact]
        public void ContentTypesMapToExtensionsAndImageFormats()
        {
            Assert.Equal(".jpg", OCRHelper.GetExtensionFromContentType("image/jpg"));
            Assert.Equal(".pdf", OCRHelper.GetExtensionFromContentType("application/pdf"));
            Assert.Null(OCRHelper.GetExtensionFromContentType("text/html"));
            Assert.Equal(ImageFormat.Jpeg, OCRHelper.GetImageFormatFromContentType("image/jpeg"));
            Assert.Equal(ImageFormat.Bmp, OCRHelper.GetImageFormatFromContentType("image/bmp"));
            // GIF content maps to the PNG image format, and this assertion pins that mapping down.
            Assert.Equal(ImageFormat.Png, OCRHelper.GetImageFormatFromContentType("image/gif"));
        }

        [Fact]
        public void IsFileLockedWhileHeldOrMissing()
        {
            // GetTempFileName creates an empty file, so the path exists and is not held open when
            // first checked.
            string path = Path.GetTempFileName();
            Assert.False(OCRHelper.IsFileLocked(path));
            // FileShare.None makes any other open of the file fail while this stream lives.
            using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Assert.True(OCRHelper.IsFileLocked(path));
            }
            File.Delete(path);
            // After deletion the missing file is reported as locked as well.
            Assert.True(OCRHelper.IsFileLocked(path));
        }

        [Fact]
        public async Task GetImageFromUrlFetchesHttpImagesOnly()
        {
            // Binding to port 0 lets the operating system choose a free port; the probe is stopped
            // at once so the HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            byte[] png;
            using (var image = new Bitmap(40, 30))
            using (var ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            try
            {
                // GetContext blocks until a request arrives, so it runs on a worker task while the
                // test thread makes the request; the task answers exactly one request and then
                // closes the response.
                var serve = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    context.Response.ContentType = "image/png";
                    context.Response.OutputStream.Write(png, 0, png.Length);
                    context.Response.Close();
                });
                using (var bmp = OCRHelper.GetImageFromUrl("http://127.0.0.1:" + port + "/scan.png"))
                {
                    Assert.Equal(new Size(40, 30), bmp.Size);
                }
                // Awaiting the task surfaces any exception thrown while serving.
                await serve;
            }
            finally
            {
                // Stopping in finally releases the listener even when an assertion above fails.
                listener.Stop();
            }
            Assert.Null(OCRHelper.GetImageFromUrl("ftp://127.0.0.1/scan.png"));
        }
    }
}
