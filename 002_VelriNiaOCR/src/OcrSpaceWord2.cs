/*
 * One word of an overlay line with its position and size, read from the response JSON.
 */
namespace VelriNia.OCR
{
    public class OcrSpaceWord2
    {
        public string WordText { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }
    }
}
