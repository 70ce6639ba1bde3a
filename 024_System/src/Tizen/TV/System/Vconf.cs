using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Tizen.TV.System
{
    /// <summary>
    /// The Vconf class provides methods to get/set configuration value.
    /// </summary>
    public class Vconf
    {
        private const string LogTag = "BXT_DOTNET_TEST";

        private static readonly List<VconfCallBack> s_registeredCallbacks = new List<VconfCallBack>();

        /// <summary>
        /// Delegate for  react every time the value of Vconf item is changed
        /// </summary>
        public delegate void VconfCallBack(IntPtr node, IntPtr userData);

        /// <summary>
        /// This helper API converts unsigned char pointer to string
        /// </summary>
        /// <param name="ptr">IntPtr The string pointer which is to be converted to C# string.</param>
        /// <returns>String object.</returns>

        private static string PtrToStringUtf8(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
                return "";

            int len = 0;

            while (Marshal.ReadByte(ptr, len) != 0)
            {
                len++;
            }

            if (len == 0)
            {
                Interop.CommonBridge.free_native_data(ptr);
                return "";
            }

            byte[] array = new byte[len];

            // Copy data from unmanaged to managed memory
            Marshal.Copy(ptr, array, 0, len);

            // Free native memory.
            Interop.CommonBridge.free_native_data(ptr);

            return Encoding.UTF8.GetString(array);
        }

        /// <summary>
        /// This API will return the name of the particular Vconf key.
        /// </summary>
        /// <param name="keynode">VconfKeyNode object.</param>
        /// <returns>string object</returns>
        public static string KeynodeGetName(ref VconfKeyNode keynode)
        {
            return keynode.keyname;
        }

        /// <summary>
        /// This API will return the type of the particular Vconf key(Integer,boolean,String,Double).
        /// </summary>
        /// <param name="keynode">VconfKeyNode object.</param>
        /// <returns>VconfType object</returns>
        public static VconfType KeynodeGetType(ref VconfKeyNode keynode)
        {
            return keynode.type;
        }

        /// <summary>
        /// This API will return the integer value of the particular Vconf key.
        /// </summary>
        /// <param name="keynode">VconfKeyNode object.</param>
        /// <returns>Integer value if Succeeds and returns -1 if Fails</returns>
        /// <value>
        /// Returns an integer value
        /// <value><see cref=">int<">
        /// </value>
        public static int KeynodeGetInt(ref VconfKeyNode keynode)
        {
            if (keynode.type != VconfType.Int)
            {
                return -1;
            }

            return keynode.intValue;
        }


        /// <summary>
        /// This API will return the double value of the particular Vconf key.
        /// </summary>
        /// <param name="keynode">VconfKeyNode object.</param>
        /// <returns>Double value if Succeeds and returns -1 value if Fails</returns>
        /// <value>
        /// Returns an double value
        /// <value><see cref=">double<">
        /// </value>
        public static double KeynodeGetDbl(ref VconfKeyNode keynode)
        {
            if (keynode.type != VconfType.Double)
            {
                return -1;
            }

            return keynode.dblValue;
        }

        /// <summary>
        /// This API will return the int value of the particular Vconf key. It is used to get the boolean value
        /// </summary>
        /// <param name="keynode">VconfKeyNode object.</param>
        /// <returns>int value of the boolean, or -1 if the key is not of boolean type</returns>
        /// <value>
        /// Returns an integer value
        /// <value><see cref=">int<">
        /// </value>
        public static int KeynodeGetBool(ref VconfKeyNode keynode)
        {
            if (keynode.type != VconfType.Bool)
            {
                return -1;
            }

            return keynode.boolValue;
        }

        /// <summary>
        /// This API will return the string value of the particular Vconf key.It is used to get the String value.
        /// </summary>
        /// <param name="keynode">VconfKeyNode object.</param>
        /// <returns>string value if succeed or returns blank value if fails</returns>
        /// <value>
        /// Returns an string value
        /// <value><see cref=">string<">
        /// </value>
        public static string KeynodeGetStr(ref VconfKeyNode keynode)
        {
            if (keynode.type != VconfType.String)
            {
                return string.Empty;
            }

            return keynode.strValue;
        }

        /// <summary>
        /// This API will set a bool type value to db. The data will be stored depending on the backend such as gconf or
        /// vconf etc
        /// </summary>
        /// <param name="key">The Key of vconf</param>
        /// <param name="value">bool value which is to be set to vconf backend by the use of key.</param>
        /// <returns></returns>
        /// <value>
        /// Returns an Integer value
        /// <value><see cref=">int<">
        /// </value>
        public static int SetBool(string key, bool value)
        {
            if (key == null)
            {
                throw new ArgumentNullException("Input value is Null");
            }

            return Interop.Vconf.vconf_set_bool(key, value);
        }


        /// <summary>
        /// This API will get a bool type value from db. The data will be fetched depending on the backend such as gconf or
        /// vconf etc
        /// </summary>
        /// <param name="key">The key of vconf</param>
        /// <param name="value">bool value  to be fetched from vconf backend by the use of key.</param>
        /// <returns>Integer value</returns>
        /// <value>
        /// Returns an integer value
        /// <value><see cref=">int<">
        /// </value>
        public static int GetBool(string key, out bool value)
        {
            if (key == null)
            {
                throw new ArgumentNullException("Input value is Null");
            }

            return Interop.Vconf.vconf_get_bool(key, out value);
        }


        /// <summary>
        /// This API will set an integer type value to db. The data will be stored depending on the backend such as gconf or
        /// vconf etc
        /// </summary>
        /// <param name="key">The Key of vconf</param>
        /// <param name="value">integer value which is to be set to vconf backend by the use of key.</param>
        /// <returns></returns>
        /// <value>
        /// Returns an Integer value
        /// <value><see cref=">int<">
        /// </value>
        public static int SetInt(string key, int value)
        {
            if (key == null)
            {
                throw new ArgumentNullException("Input value is Null");
            }

            return Interop.Vconf.vconf_set_int(key, value);
        }

        /// <summary>
        /// This API will get an integer type value from db. The data will be fetched depending on the backend such as gconf or
        /// vconf etc
        /// </summary>
        /// <param name="key">The key of vconf</param>
        /// <param name="value">integer value  to be fetched from vconf backend by the use of key.</param>
        /// <returns>Integer value</returns>
        /// <value>
        /// Returns an integer value
        /// <value><see cref=">int<">
        /// </value>
        public static int GetInt(string key, out int value)
        {
            if (key == null)
            {
                throw new ArgumentNullException("Input value is Null");
            }

            return Interop.Vconf.vconf_get_int(key, out value);
        }


        /// <summary>
        /// This API will set an Double type value to db. The data will be stored depending on the backend such as gconf or
        /// vconf etc
        /// </summary>
        /// <param name="key">The Key of vconf</param>
        /// <param name="value">Double value which is to be set to vconf backend by the use of key.</param>
        /// <returns></returns>
        /// <value>
        /// Returns an Integer value
        /// <value><see cref=">int<">
        /// </value>
        public static int SetDouble(string key, double value)
        {
            if (key == null)
            {
                throw new ArgumentNullException("Input value is Null");
            }

            return Interop.Vconf.vconf_set_dbl(key, value);
        }

        /// <summary>
        /// This API will get an Double type value from db. The data will be fetched depending on the backend such as gconf or
        /// vconf etc
        /// </summary>
        /// <param name="key">The key of vconf</param>
        /// <param name="value">Double value  to be fetched from vconf backend by the use of key.</param>
        /// <returns>Double value</returns>
        /// <value>
        /// Returns an Double value
        /// <value><see cref=">double<">
        /// </value>
        public static double GetDouble(string key, out double value)
        {
            if (key == null)
            {
                throw new ArgumentNullException("Input value is Null");
            }

            int nativeRetval = Interop.Vconf.vconf_get_dbl(key, out value);
            double retValue = nativeRetval;
            return retValue;
        }


        /// <summary>
        /// This API will set a String type value to db. The data will be stored depending on the backend such as gconf or
        /// vconf etc
        /// </summary>
        /// <param name="key">The Key of vconf</param>
        /// <param name="value">String value which is to be set to vconf backend by the use of key.</param>
        /// <returns></returns>
        /// <value>
        /// Returns an Integer value
        /// <value><see cref=">int<">
        /// </value>
        public static int SetString(string key, string value)
        {
            if (key == null || value == null)
            {
                throw new ArgumentNullException("Input value is Null");
            }

            return Interop.Vconf.vconf_set_str(key, value);
        }


        /// <summary>
        /// This API will get a String type value from db. The data will be fetched depending on the backend such as gconf or
        /// vconf etc
        /// </summary>
        /// <param name="key">The Key of vconf</param>
        /// <returns>A string value</returns>
        /// <value>
        /// Returns an Integer value
        /// <value><see cref=">string<">
        /// </value>
        public static string GetString(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("Input value is Null");
            }

            IntPtr ret_ptr = Interop.Vconf.vconf_get_str(key);
            return PtrToStringUtf8(ret_ptr);
        }

        /// <summary>
        /// This API is used to notify the user whenever there is a change in the value of any vconf Key. Users should need to create a callback
        /// function in which the user reacts every time the value of the vconf key is changed
        /// </summary>
        /// <param name="key">The Key of vconf</param>
        /// <param name="callback">The delegate of VconfCallBack which invokes event handler provided by the user to react to change events.</param>
        /// <param name="userData">IntPtr The pointer which is to be passed when the event handler is registered.</param>
        /// <returns></returns>
        /// <value>
        /// Returns an Integer value
        /// <value><see cref=">int<">
        /// </value>
        public static int NotifyKeyChanged(string key, VconfCallBack callback, IntPtr userData)
        {
            if (key == null || callback == null)
            {
                throw new ArgumentNullException("Input value is Null");
            }

            int nativeRetval = Interop.Vconf.vconf_notify_key_changed(key, callback, userData);
            if (nativeRetval == 0)
            {
                lock (s_registeredCallbacks)
                {
                    s_registeredCallbacks.Add(callback);
                }
            }
            return nativeRetval;
        }

        /// <summary>
        /// This API will allow user to free  resources in db
        /// </summary>
        /// <param name="key">The Key of vconf</param>
        /// <param name="callback"> The delegate of VconfCallBack which invokes event handler provided by the user
        /// To react to resource free change events.</param>
        /// <returns></returns>
        /// <value>
        /// Returns an Integer value
        /// <value><see cref=">int<">
        /// </value>
        public static int IgnoreKeyChanged(string key, VconfCallBack callback)
        {
            if (key == null || callback == null)
            {
                throw new ArgumentNullException("Input value is Null");
            }

            int nativeRetval = Interop.Vconf.vconf_ignore_key_changed(key, callback);
            if (nativeRetval == 0)
            {
                lock (s_registeredCallbacks)
                {
                    s_registeredCallbacks.Remove(callback);
                }
            }
            return nativeRetval;
        }
    }
}
