/*
 * Plain record for updating one file's results: its id, per-page FileParseResultModel list, page
 * count, error state, and searchable-PDF link and message.
 */
using System.Collections.Generic;

namespace Common
{
    public class UpdateFileResultsModel
    {
        public int FileId { get; set; }
        public List<FileParseResultModel> FileParseResults { get; set; }
        public bool IsErrored { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorDetails { get; set; }
        public int Pages { get; set; }
        public string SearchablePDFURL { get; set; }
        public string SearchablePDFMessage { get; set; }
        public UpdateFileResultsModel()
        { 
        }
    }
}
