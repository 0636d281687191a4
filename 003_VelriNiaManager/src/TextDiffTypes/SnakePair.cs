namespace VelriNia.Manager.TextDiffTypes
{
    /// <summary>
    /// Holds the forward and reverse snakes found in the same search round, together with its D
    /// value.
    /// </summary>
    public struct SnakePair
    {
        /// <summary>
        /// Value of D which produced this snake.
        /// </summary>
        public int D;
        /// <summary>
        /// The forward snake in this pair.
        /// </summary>
        public Snake Forward;
        /// <summary>
        /// The reverse snake in this pair.
        /// </summary>
        public Snake Reverse;
    }
}
