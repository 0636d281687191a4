/*
 * One entry of ParsedResults, filled by JsonConvert; ExtractText reads only the first entry's
 * ParsedText.
 */
namespace VelriNia.OCR
{
    public class OcrSpaceParsedResult
    {
        public OcrSpaceTextOverlay TextOverlay { get; set; }
        public int FileParseExitCode { get; set; }
        public string ParsedText { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorDetails { get; set; }
    }
}
