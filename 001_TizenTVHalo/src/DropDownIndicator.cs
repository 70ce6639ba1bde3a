namespace Tizen.TV.Halo
{
    /// <summary>
    /// DropDown indicator
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public enum DropDownIndicator
    {
        /// <summary>
        /// Indicator up icon
        /// </summary>
        IndicatorUp,
        /// <summary>
        /// Indicator down icon
        /// </summary>
        IndicatorDown,
        Upward = IndicatorUp
    }
}
