/*
 * Overlay part of a parsed result, holding the lines that JsonConvert reads.
 */
using System.Collections.Generic;

namespace VelriNia.OCR
{
    public class OcrSpaceTextOverlay
    {
        public List<OcrSpaceLine> Lines { get; set; }
        public bool HasOverlay { get; set; }
        public string Message { get; set; }
    }
}
