namespace Tizen.TV.Halo
{
    /// <summary>
    /// ILayout interface
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    /// <param name="T">Layout item</param>
    /// <param name="P">Layout parameter</param>
    public interface ILayout<T, P> {
        /// <summary>
        /// Margin of the layout
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        Margin Margin {
            get;
            set;
        }

        /// <summary>
        /// Relyout all layout
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        void RelayoutAll();

        /// <summary>
        /// Resize item
        /// </summary>
        /// <param name="item">A layout item</param>
        /// <since_tizen> 3 </since_tizen>
        void ResizeItem(T item);

        /// <summary>
        /// Set params
        /// </summary>
        /// <param name="item">A layout item</param>
        /// <param name="param">A layout param</param>
        /// <since_tizen> 3 </since_tizen>
        void SetParams(T item, P param);

        /// <summary>
        /// Get params
        /// </summary>
        /// <param name="item">A layout item</param>
        /// <since_tizen> 3 </since_tizen>
        P GetParams(T item);

        /// <summary>
        /// Reverses items from left to right
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        void Reverse();
    }
}
