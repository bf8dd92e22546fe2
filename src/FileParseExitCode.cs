/*
 * Per-file parse outcome: Success is 1, NoFileFound is 0, failures are negative.
 */
namespace Common
{
    public enum FileParseExitCode
    {
        NoFileFound = 0,
        Success = 1,
        OCRParseError = -10,
        Timeout = -20,
        ValidationError = -30,
        UnknownError = -99
    }
}
