/*
 * Holds shared OCR types (exit codes, language and file-type records) and a static helper driven
 * by appSettings. Supported languages and file types are built on first access and then cached in
 * static fields. The extension and content-type checks reread the configuration on every call. The
 * helper also tests whether a file can be opened exclusively, and it downloads an HTTP or HTTPS
 * image into an in-memory Bitmap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Net;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace Common
{
    /// <summary>
    /// Overall outcome of an OCR request, ranging from full success through partial and
    /// limit-reached results to timeout and a general parsing error.
    /// </summary>
    public enum OCRExitCode
    {
        ParsedSuccessfully = 1,
        ParsedPartially = 2,
        AllErrored = 3,
        LimitReachedParsedSuccessfully = 4,
        LimitReachedParsedPartially = 5,
        Timeout = 6,
        ErrorOnParsing = 99
    }



    /// <summary>
    /// Display name paired with the code for one language.
    /// </summary>
    public class Language
    {
        public string LanguageName { get; set; }
        public string LanguageCode { get; set; }

        public Language(string languageName, string languageCode)
        {
            this.LanguageName = languageName;
            this.LanguageCode = languageCode;
        }
    }

    public enum LanguageCodes
    {
        cze,
        dan,
        dut,
        eng,
        fin,
        fre,
        ger,
        hun,
        ita,
        nor,
        pol,
        por,
        spa,
        swe,
        chs,
        gre,
        jpn,
        rus,
        tur,
        cht,
        kor,
        bos,
        bul,
        hrv,
        ron,
        srp,
        slk,
        slv,
        ara
    }

    /// <summary>
    /// Display name paired with the extension code for one selectable file type.
    /// </summary>
    public class OCRFileType
    {
        public string FileTypeName { get; set; }
        public string FileTypeCode { get; set; }

        public OCRFileType(string FileTypeName, string FileTypeCode)
        {
            this.FileTypeName = FileTypeName;
            this.FileTypeCode = FileTypeCode;
        }
    }

    public class OCRHelper
    {
        private static List<Language> _SupportedLanguages { get; set; }
        /// <summary>
        /// Built from configuration on first read; every later read returns the same list instance,
        /// so changes made to it are seen by all callers.
        /// </summary>
        public static List<Language> SupportedLanguages
        {
            get
            {
                if (_SupportedLanguages == null)
                {
                    _SupportedLanguages = PrepareLanguages();
                }
                return _SupportedLanguages;
            }
        }

        private static List<OCRFileType> _FileTypes { get; set; }
        /// <summary>
        /// Cached the same way, built once by PrepareFileType.
        /// </summary>
        public static List<OCRFileType> FileTypes
        {
            get
            {
                if (_FileTypes == null)
                {
                    _FileTypes = PrepareFileType();
                }
                return _FileTypes;
            }
        }

        /// <summary>
        /// Compares input case-insensitively with each language's name and code and returns the
        /// first match; with a configured entry "English#eng", both "english" and "ENG" return that
        /// language. Null, empty or unmatched input throws InvalidOperationException.
        /// </summary>
        public static Language GetLanguageFromString(string input)
        {
            if (!string.IsNullOrEmpty(input) && SupportedLanguages.Any(x => (x.LanguageName.ToLower().Equals(input.ToLower()) || x.LanguageCode.ToLower().Equals(input.ToLower()))))
            {
                return SupportedLanguages
                    .Where(x => (x.LanguageName.ToLower().Equals(input.ToLower()) || x.LanguageCode.ToLower().Equals(input.ToLower()))).FirstOrDefault();
            }
            else
            {
                throw new InvalidOperationException("No language specified");
            }
        }

        /// <summary>
        /// Reads supportedLanguages as comma-separated "name#code" pairs, so
        /// "German#ger,English#eng" yields two languages. An entry without '#' throws
        /// IndexOutOfRangeException, and a missing setting makes langs null, so Split throws.
        /// </summary>
        public static List<Language> PrepareLanguages()
        {
            string langs = ConfigurationManager.AppSettings["supportedLanguages"];
            var langArray = langs.Split(',').ToList();
            var supportedLangs = new List<Language>();

            foreach (var l in langArray)
            {
                var nameAndCode = l.Split('#');
                supportedLangs.Add(new Language(nameAndCode[0], nameAndCode[1]));
            }
            return supportedLangs;
        }

        /// <summary>
        /// Puts an automatic-detection entry first, then pairs the five fixed type names by index
        /// with the allowedExtensions setting.
        /// </summary>
        public static List<OCRFileType> PrepareFileType()
        {
            var extensions = ConfigurationManager.AppSettings["allowedExtensions"].Split(',').ToList();
            string[] typeNames = "PDF,PNG,JPG/JPEG,BMP,GIF".Split(',');
            var fileTypes = new List<OCRFileType>();

            OCRFileType t = new OCRFileType("Detect Automatically", ".Auto");
            fileTypes.Add(t);
            // The i-th name takes the i-th configured extension, so the setting must list at least
            // five entries in matching order. Fewer entries throw ArgumentOutOfRangeException, and
            // extra entries are ignored.
            for (int i = 0; i < typeNames.Count(); i++)
            {
                t = new OCRFileType(typeNames[i], extensions[i]);
                fileTypes.Add(t);
            }


            return fileTypes;
        }

        /// <summary>
        /// True when the file cannot be opened for read/write with no sharing; any handle that does
        /// open is closed at once in finally.
        /// </summary>
        public static bool IsFileLocked(string filePath)
        {
            FileInfo file = new FileInfo(filePath);
            FileStream stream = null;

            try
            {
                // Only IOException is caught; others, such as UnauthorizedAccessException, reach
                // the caller.
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }

        /// <summary>
        /// Judges a URL only by the extension Path.GetExtension takes from it, leading dot
        /// included, checked against allowedExtensions.
        /// </summary>
        public static bool IsValidUrl(string URL)
        {

            var ext = Path.GetExtension(URL);
            if (IsValidExtension(ext))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only the input is lowercased, while config entries are just trimmed, so
        /// allowedContentTypes entries match only if written in lowercase.
        /// </summary>
        public static bool IsValidContentType(string contentType)
        {
            if (!ConfigurationManager.AppSettings["allowedContentTypes"].Split(';').Select(x => x.Trim()).ToList().Contains(contentType.ToLower()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same rule as content types: entries are trimmed but not lowercased, so they must already
        /// be lowercase to match.
        /// </summary>
        public static bool IsValidExtension(string extension)
        {
            if (!ConfigurationManager.AppSettings["allowedExtensions"].Split(',').Select(x => x.Trim()).ToList().Contains(extension.ToLower()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Lowercases and trims each configured entry and compares it with the trimmed input, which
        /// is not lowercased. So " image/png " gives ".png", an allowed type outside the switch
        /// also gives ".png", and a type not configured gives null.
        /// </summary>
        public static string GetExtensionFromContentType(string contentType)
        {
            string ct = ConfigurationManager.AppSettings["allowedContentTypes"].Split(';').ToList()
                .Where(c => c.ToLower().Trim().Equals(contentType.Trim())).FirstOrDefault();

            if (!string.IsNullOrEmpty(ct))
            {
                switch (ct.Trim())
                {
                    case "image/bmp": return ".bmp";
                    case "image/jpg":
                    case "image/jpeg": return ".jpg";
                    case "image/png": return ".png";
                    case "application/pdf": return ".pdf";
                    default: return ".png";
                }
            }
            return null;
        }

        /// <summary>
        /// Matches exact, case-sensitive strings only; anything else, "image/jpg" included, falls
        /// back to Png.
        /// </summary>
        public static ImageFormat GetImageFormatFromContentType(string contentType)
        {
            switch (contentType)
            {
                case "image/bmp":
                    return ImageFormat.Bmp;
                case "image/jpeg": return ImageFormat.Jpeg;
                case "image/png": return ImageFormat.Png;
                default: return ImageFormat.Png;
            }
        }






        /// <summary>
        /// Returns null unless url is a well-formed absolute http or https URI; otherwise it
        /// downloads the body into memory and builds a Bitmap from it.
        /// </summary>
        public static Bitmap GetImageFromUrl(string url)
        {
            Bitmap bmp = null;
            int bytesSize = 1024;
            int bytesRead = 0;
            Uri uri;

            if (Uri.IsWellFormedUriString(url, UriKind.Absolute)
                && Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {

                // GDI+ reads the image from this stream for as long as the bitmap lives, so it stays open
                MemoryStream ms = new MemoryStream();
                WebRequest webreq = WebRequest.Create(uri);
                using (WebResponse webres = webreq.GetResponse())
                using (Stream st = webres.GetResponseStream())
                {
                    byte[] contents = new byte[bytesSize];
                    // Copies the response in 1024-byte chunks until Read returns zero, so a body
                    // of any length ends up whole in ms.
                    while ((bytesRead = st.Read(contents, 0, bytesSize)) != 0)
                    {
                        ms.Write(contents, 0, bytesRead);
                    }
                }
                // The as cast yields null when the loaded image is not a Bitmap.
                bmp = Image.FromStream(ms) as Bitmap;
            }
            return bmp;
        }
    }

    /// <summary>
    /// Exception carrying only a message, for OCR parsing failures.
    /// </summary>
    public class OCRParseException : Exception
    {
        public OCRParseException(string message)
            : base(message)
        {
        }
    }


}
