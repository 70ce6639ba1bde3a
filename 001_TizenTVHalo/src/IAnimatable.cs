namespace Tizen.TV.Halo
{

    /// <summary>
    /// IAnimatable
    /// </summary>
    /// <since_tizen> 3 </since_tizen>
    public interface IAnimatable {
        /// <summary>
        /// Get property
        /// </summary>
        /// <param name="property">A property name</param>
        /// <returns>object</returns>
        /// <since_tizen> 3 </since_tizen>
        object GetProperty(string property);

        /// <summary>
        /// Set property
        /// </summary>
        /// <param name="property">Propery name</param>
        /// <param name="value">Property value</param>
        /// <since_tizen> 3 </since_tizen>
        void SetProperty(string property, object value);
    }
}
