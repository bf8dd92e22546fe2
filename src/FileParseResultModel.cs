/*
 * Plain per-page result record with a file id, page number, parsed text, overlay as JSON text,
 * orientation and error state, and no serialization attributes.
 */
namespace Common
{
    public class FileParseResultModel
    {
        public int FileId { get; set; }
        public int PageNumber { get; set; }
        public string ParsedText { get; set; }
        public string OverlayJSON { get; set; }

        public bool IsErrored { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorDetails { get; set; }
        public string TextOrientation { get; set; }
        public FileParseResultModel()
        {
        }
    }
}
