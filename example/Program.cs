/*
 * Reads a language from the first argument and treats each later argument as an image URL. It
 * prints the resolved language, the list of known file types, and then, for each URL, either why
 * it was rejected or the size of the downloaded image.
 */
using System;
using System.Linq;
using Common;

namespace Example
{
    // Plays the program that loads the library: Example.exe LANGUAGE URL...
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                // FirstOrDefault yields null when there are no arguments. A lookup that throws
                // InvalidOperationException is reported by the catch below instead of ending the
                // program.
                var language = OCRHelper.GetLanguageFromString(args.FirstOrDefault());
                Console.WriteLine("Language: " + language.LanguageName + " (" + language.LanguageCode + ")");
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("Language: " + ex.Message);
            }

            foreach (var fileType in OCRHelper.FileTypes)
            {
                Console.WriteLine("File type: " + fileType.FileTypeName + " " + fileType.FileTypeCode);
            }

            // Skip(1) drops the language argument, so every remaining argument is handled as a
            // URL.
            foreach (var url in args.Skip(1))
            {
                if (!OCRHelper.IsValidUrl(url))
                {
                    Console.WriteLine(url + ": not an allowed file type");
                    continue;
                }
                // A using block accepts a null resource, so a null result here is still printed
                // below rather than failing on disposal.
                using (var bmp = OCRHelper.GetImageFromUrl(url))
                {
                    Console.WriteLine(url + ": " + (bmp == null ? "not an http(s) URL" : bmp.Width + " x " + bmp.Height));
                }
            }
        }
    }
}
