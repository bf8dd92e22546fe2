/*
 * Carries one parse result returned through the API. It adds a text overlay, parsed address fields
 * and the text orientation to the base exit code and text, and its DataContract attributes make it
 * serializable.
 */
using System.Runtime.Serialization;

namespace Common
{
    [DataContract]
    public class APIParseResult : FileParsedResultBase
    {
        [DataMember]
        public Overlay TextOverlay { get; set; }
        [DataMember]
        public AddressParseResult AddressParseResult { get; set; }
        [DataMember]
        public string TextOrientation { get; set; }

        public APIParseResult(FileParseExitCode FileParseExitCode, string ParsedText, Overlay textOverlay, AddressParseResult addressParseResult, string textOrientation)
            : base(FileParseExitCode, ParsedText)
        {
            this.TextOverlay = textOverlay;
            this.AddressParseResult = addressParseResult;
            TextOrientation = textOrientation;
        }

        /// <summary>
        /// Error form: the parsed text is set to an empty string, and the overlay, address and
        /// orientation stay null.
        /// </summary>
        public APIParseResult(FileParseExitCode FileParseExitCode, string errorShortMessage, string errorDetails)
            : base(FileParseExitCode, "", errorShortMessage, errorDetails)
        {
        }
    }
}
