/*
 * Serializable response for a whole OCR request, holding per-file results, an overall exit code,
 * error state, timing and a searchable-PDF link. It also has an accessor type that
 * IgnoreDataMember leaves out of the serialized form.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common
{
    [DataContract]
    public class OCRParsedResult
    {
        [DataMember]
        public List<FileParsedResultBase> ParsedResults { get; set; }
        [DataMember]
        public OCRExitCode OCRExitCode { get; set; }
        [DataMember]
        public bool IsErroredOnProcessing { get; set; }
        [DataMember]
        public List<string> ErrorMessage { get; set; }
        [DataMember]
        public string ErrorDetails { get; set; }
        /// <summary>
        /// Held as a string, so whoever sets it chooses the formatting.
        /// </summary>
        [DataMember]
        public string ProcessingTimeInMilliseconds { get; set; }

        [DataMember]
        public string SearchablePDFURL { get; set; }

        [IgnoreDataMember]
        public AccesorType AccesorType { get; set; }


        public OCRParsedResult()
        { 
        }


        public OCRParsedResult(OCRExitCode OCRExitCode, bool IsErroredOnProcessing, List<string> ErrorMessage, string ErrorDetails)
        { 
            this.OCRExitCode = OCRExitCode;
            this.IsErroredOnProcessing = IsErroredOnProcessing;
            this.ErrorMessage = ErrorMessage;
            this.ErrorDetails = ErrorDetails;
        }

        /// <summary>
        /// Wraps an exception as an errored result: IsErroredOnProcessing is true, ErrorMessage
        /// holds only ex.Message, ErrorDetails is empty and ParsedResults stays null.
        /// </summary>
        public OCRParsedResult(OCRExitCode OCRExitCode, Exception ex)
            : this(OCRExitCode, true, new List<string>() { ex.Message }, "")
        { 
        }

    }
}
