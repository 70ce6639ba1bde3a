namespace Tizen.TV.Halo
{
    /// <summary> The alignment type </summary>
    public enum VAlignment
    {
        /// <summary> The item is aligned by the boundary of the bounding box.  </summary>
        Fill,
        /// <summary> The item is aligned by the top position of the bounding box. </summary>
        Top,
        /// <summary> The item is aligned by the middle position of the bounding box.  </summary>
        Middle,
        /// <summary> The item is aligned by the bottom position of the bounding box. </summary>
        Bottom,
        CENTER = Middle
    }
}
