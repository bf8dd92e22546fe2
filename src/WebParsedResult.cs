/*
 * Extends the base parse result with web-facing fields: image name and server URL, position XML,
 * and the file names for the text and position XML. It has no DataContract attribute of its own.
 */
using System;
using System.Drawing.Imaging;

namespace Common
{
    public class WebParsedResult : FileParsedResultBase
    {
        public string ImageURLOnServer { get; set; }
        public string ImageName { get; set; }
        public string PositionXML { get; set; }
        public string PositionXMLFileName { get; set; }
        public string ParsedTextFileName { get; set; }


        public WebParsedResult()
        {

        }

        /// <summary>
        /// Keeps the image name and server URL together with both error strings; the position XML
        /// fields stay null.
        /// </summary>
        public WebParsedResult(FileParseExitCode FileParseExitCode, string ImageName, string ParsedText, string ParsedTextFileName, string ErrorMessage, string ErrorDetails, string ImageURLOnServer)
            : base(FileParseExitCode, ParsedText, ErrorMessage, ErrorDetails)
        {
            this.ImageName = ImageName;
            this.ImageURLOnServer = ImageURLOnServer;
            this.ParsedTextFileName = ParsedTextFileName;
        }

        /// <summary>
        /// Success form with word positions: the error fields are set to empty and the image fields
        /// stay null.
        /// </summary>
        public WebParsedResult(FileParseExitCode FileParseExitCode, string ParsedText, string ParsedTextFileName, string PositionXML, string PositionXMLFileName)
            : base(FileParseExitCode, ParsedText, "", "")
        {
            this.PositionXML = PositionXML;
            this.PositionXMLFileName = PositionXMLFileName;
            this.ParsedTextFileName = ParsedTextFileName;
        }

        public WebParsedResult(FileParseExitCode FileParseExitCode, string ParsedText, string ParsedTextFileName)
            : base(FileParseExitCode, ParsedText)
        { 
            this.ParsedTextFileName = ParsedTextFileName;
        }

        /// <summary>
        /// Only the exception's message is kept, through the base constructor; every web-specific
        /// field stays null.
        /// </summary>
        public WebParsedResult(FileParseExitCode FileParseExitCode, Exception ex)
            : base(FileParseExitCode, ex)
        { 
        }
    }
}
