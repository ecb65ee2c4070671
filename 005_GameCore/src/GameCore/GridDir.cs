namespace GameCore
{
    /// <summary>
    /// The way from one PVE grid to a neighbour.
    /// </summary>
    public enum GridDir
    {
        Up,
        Down,
        Left,
        Right,
    }
}
