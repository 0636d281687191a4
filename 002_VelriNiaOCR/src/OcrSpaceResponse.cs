/*
 * Target of JsonConvert in DoOcr. DoOcr also builds one itself, with IsErroredOnProcessing true
 * and the exception message, when the request or parsing throws.
 */
using System.Collections.Generic;

namespace VelriNia.OCR
{
    public class OcrSpaceResponse
    {
        public List<OcrSpaceParsedResult> ParsedResults { get; set; }
        public int OCRExitCode { get; set; }
        public bool IsErroredOnProcessing { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorDetails { get; set; }
        public string ProcessingTimeInMilliseconds { get; set; }
    }
}
