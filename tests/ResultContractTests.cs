/*
 * Checks the OCR result contracts with DataContractJsonSerializer. A populated result holding one
 * API parse result, with an overlay and an address, is written to JSON and read back field by
 * field. A result built from an exception is checked for its error flag, exit code and message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Xunit;

namespace Common.Tests
{
    public class ResultContractTests
    {
        [Fact]
        public void ParsedResultRoundTripsThroughJsonWithoutAccesorType()
        {
            var overlay = new Overlay
            {
                HasOverlay = true,
                Lines = new List<Line> { new Line { MinTop = 4, Words = new List<Word> { new Word { WordText = "Invoice", Left = 10, Width = 52 } } } }
            };
            var address = new AddressParseResult { ContactFieldType_PlaceName = "Berlin" };
            var result = new OCRParsedResult(OCRExitCode.ParsedSuccessfully, false, new List<string>(), "")
            {
                ParsedResults = new List<FileParsedResultBase> { new APIParseResult(FileParseExitCode.Success, "Invoice", overlay, address, "0") },
                AccesorType = AccesorType.WebAPI
            };

            // APIParseResult is passed as a known type because ParsedResults holds
            // FileParsedResultBase items; the data contract serializer needs that to write and
            // restore the derived type.
            var serializer = new DataContractJsonSerializer(typeof(OCRParsedResult), new[] { typeof(APIParseResult) });
            string json;
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, result);
                json = Encoding.UTF8.GetString(ms.ToArray());
            }
            // The property name must not appear anywhere in the serialized text.
            Assert.DoesNotContain("AccesorType", json);

            OCRParsedResult read;
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                read = (OCRParsedResult)serializer.ReadObject(ms);
            }
            // Reading back must rebuild the derived APIParseResult, not the base type, with its
            // nested overlay lines, words and address intact.
            var parsed = Assert.IsType<APIParseResult>(Assert.Single(read.ParsedResults));
            Assert.Equal(OCRExitCode.ParsedSuccessfully, read.OCRExitCode);
            Assert.Equal(FileParseExitCode.Success, parsed.FileParseExitCode);
            Assert.Equal("Invoice", parsed.ParsedText);
            Assert.Equal("0", parsed.TextOrientation);
            Assert.Equal("Berlin", parsed.AddressParseResult.ContactFieldType_PlaceName);
            var word = Assert.Single(Assert.Single(parsed.TextOverlay.Lines).Words);
            Assert.Equal("Invoice", word.WordText);
            Assert.Equal(52, word.Width);
        }

        [Fact]
        public void ParsedResultFromExceptionIsErroredWithItsMessage()
        {
            // The exception's message becomes the only error message, and the result is marked as
            // errored on processing.
            var result = new OCRParsedResult(OCRExitCode.ErrorOnParsing, new TimeoutException("OCR engine timed out"));
            Assert.True(result.IsErroredOnProcessing);
            Assert.Equal(OCRExitCode.ErrorOnParsing, result.OCRExitCode);
            Assert.Equal(new[] { "OCR engine timed out" }, result.ErrorMessage);
        }
    }
}
