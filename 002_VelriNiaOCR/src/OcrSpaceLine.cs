/*
 * One recognized line of overlay words, filled when JsonConvert reads the response.
 */
using System.Collections.Generic;

namespace VelriNia.OCR
{
    public class OcrSpaceLine
    {
        public List<OcrSpaceWord2> Words { get; set; }
        public int MaxHeight { get; set; }
        public int MinTop { get; set; }
    }
}
