namespace Tizen.TV.Halo
{
    /// <summary> Mouse Button Type </summary>
    public enum MouseButtonType
    {
        /// <summary> LeftButton </summary>
        LeftButton,
        /// <summary> RightButton </summary>
        RightButton,
        /// <summary> ScrollButton </summary>
        ScrollButton
    }
}
