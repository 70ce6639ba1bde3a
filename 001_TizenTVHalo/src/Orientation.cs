namespace Tizen.TV.Halo
{
    /// <summary> Set the orientation </summary>
    public enum Orientation
    {
        /// <summary> Same as parent </summary>
        ReferToParent,
        /// <summary> From left to right </summary>
        L2R,
        /// <summary> From right to left </summary>
        R2L
    }
}
