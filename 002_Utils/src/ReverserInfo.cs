namespace Utils
{
    /// <summary>
    /// Sort settings of Reverser: the property to compare and the direction. A struct, so a
    /// Reverser's field is usable without being created; its default direction is ASC.
    /// </summary>
    public struct ReverserInfo
    {
        /// <summary>
        /// Sort direction; ASC is the zero value.
        /// </summary>
        public enum Direction
        {
            ASC = 0,
            DESC
        }

        public string name;
        public Direction direction;
    }
}
