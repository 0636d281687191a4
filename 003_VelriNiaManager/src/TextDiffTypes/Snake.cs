namespace VelriNia.Manager.TextDiffTypes
{
    /// <summary>
    /// A snake of the Myers O(ND) difference search: the diagonal of equal lines reached after one edit
    /// (an inserted or deleted line). X counts lines of the old text, Y lines of the new text; the
    /// diagonal runs from (XStart, YStart) to (XEnd, YEnd) in forward order, whichever way it was found.
    /// </summary>
    public struct Snake
    {
        /// <summary>
        /// Line index in the old text where the snake starts.
        /// </summary>
        public int XStart;
        /// <summary>
        /// Line index in the new text where the snake starts.
        /// </summary>
        public int YStart;
        /// <summary>
        /// Line index in the old text where the snake ends.
        /// </summary>
        public int XEnd;
        /// <summary>
        /// Line index in the new text where the snake ends.
        /// </summary>
        public int YEnd;
        /// <summary>
        /// Number of equal lines on the diagonal part.
        /// </summary>
        public int DiagonalLength;
        /// <summary>
        /// True for a snake found searching forward, false for one found from the end.
        /// </summary>
        public bool IsForward;
    }
}
