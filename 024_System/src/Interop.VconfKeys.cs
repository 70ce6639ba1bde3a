using System;
using System.Runtime.InteropServices;
using static Tizen.TV.System.Vconf;

internal static partial class Interop
{
    internal static partial class Vconf
    {
        #region Notify

        /// <summary>
        /// Registers a callback for the notification when any 
        /// change occurs on the corresponding key.
        /// </summary>
        /// <param name="key">
        /// This key is set on the corresponding
        /// value any change of which is notified by the callback.
        /// </param>
        /// <param name="callback">
        /// This function is called with one parameter - the
        /// value of the key when the value stored under the corresponding
        /// key is changed.        
        /// </param>
        /// <param name="userData">
        /// This is the parameter that is passed through the callback function.
        /// </param>
        /// <returns>
        /// On success, VConf.Error.None is returned. On error, a negative value is returned. 
        /// See the Return type in VConf Interface document.
        ///</returns>
        [DllImport(Interop.Libraries.Vconf)]
        internal extern static int vconf_notify_key_changed(string key, VconfCallBack callback, IntPtr userData);

        /// <summary>
        /// This function removes the callback from the list of callbacks 
        /// registered for the change notification of vconf value.
        /// </summary>
        /// <param name="key">
        /// This is the name of the registered key. 
        /// </param>
        /// <param name="callback">
        /// This is the callback that was registered to receive notification
        /// for a key via the vconf_notify_key_changed function.
        /// </param>
        /// <returns>
        ///  On success, VConf.Error.None is returned. On error, a negative value is returned. 
        ///  See the Return type in VConf Interface document.
        ///</returns>
        [DllImport(Interop.Libraries.Vconf)]
        internal extern static int vconf_ignore_key_changed(string key, VconfCallBack callback);

        #endregion

        #region Set

        /// <summary>
        /// Sets the value of key.
        ///</summary>
        /// <param name="key">
        /// This key is set on the corresponding value which is
        /// type is int.
        /// </param>
        /// <param name="intval">
        /// This value is set on the corresponding key.
        /// </param>
        ///<returns>
        /// On success, VConf.Error.None is returned. On error, a negative value is returned. 
        /// See the Return type in VConf Interface document.
        ///</returns>
        [DllImport(Interop.Libraries.Vconf)]
        internal extern static int vconf_set_int(string key, int intval);

        [DllImport(Interop.Libraries.Vconf)]
        internal extern static int vconf_set_bool(string key, bool boolval);

        [DllImport(Interop.Libraries.Vconf)]
        internal extern static int vconf_set_dbl(string key, double dblval);

        [DllImport(Interop.Libraries.Vconf)]
        internal extern static int vconf_set_str(string key, string strval);
        #endregion

        #region Get

        [DllImport(Interop.Libraries.Vconf)]
        internal extern static int vconf_get_int(string key, out int intval);

        [DllImport(Interop.Libraries.Vconf)]
        internal extern static int vconf_get_bool(string key, out bool boolval);

        [DllImport(Interop.Libraries.Vconf)]
        internal extern static int vconf_get_dbl(string key, out double dblval);

        [DllImport(Interop.Libraries.Vconf, CharSet = CharSet.Ansi)]
        internal extern static IntPtr vconf_get_str(string key);

        #endregion        
    }
}
