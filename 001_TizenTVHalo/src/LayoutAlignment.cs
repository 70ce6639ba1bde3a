namespace Tizen.TV.Halo
{
    /// <summary> The alignment type </summary>
    public enum LayoutAlignment
    {
        /// <summary> The item is aligned by the start position of the bounding box. </summary>
        Start,
        /// <summary> The item is aligned by the center position of the bounding box.  </summary>
        Center,
        /// <summary> The item is aligned by the end position of the bounding box.  </summary>
        End,
        /// <summary> The item is aligned by the boundary of the bounding box.  </summary>
        Stretch,
        Begin = Start
    }
}
