/*
 * Serializable base for one file's parse outcome, holding an exit code, text and error fields. The
 * shorter constructors chain into the four-argument one, so the strings they don't take are set to
 * empty rather than left null.
 */
using System;
using System.Runtime.Serialization;
namespace Common
{
    [DataContract]
    public class FileParsedResultBase
    {
        [DataMember]
        public FileParseExitCode FileParseExitCode { get; set; }
        [DataMember]
        public string ParsedText { get; set; }
        [DataMember]
        public string ErrorMessage { get; set; }
        [DataMember]
        public string ErrorDetails { get; set; }

        public FileParsedResultBase()
        {

        }

        public FileParsedResultBase(FileParseExitCode FileParseExitCode, string ParsedText, string ErrorMessage, string ErrorDetails)
        {
            this.FileParseExitCode = FileParseExitCode;
            this.ParsedText = ParsedText;
            this.ErrorDetails = ErrorDetails;
            this.ErrorMessage = ErrorMessage;
        }


        /// <summary>
        /// Success form: both error fields become empty strings.
        /// </summary>
        public FileParsedResultBase(FileParseExitCode FileParseExitCode, string ParsedText)
            : this(FileParseExitCode, ParsedText, "", "")
        { 
        }

        /// <summary>
        /// Keeps only ex.Message and leaves ErrorDetails empty; ex must not be null because its
        /// Message is read.
        /// </summary>
        public FileParsedResultBase(FileParseExitCode FileParseExitCode, Exception ex)
            : this(FileParseExitCode, "", ex.Message, "")
        { 
        }
    }
}
