/*
 * Reads a package's preview metadata from the native content database and returns it as a managed
 * string. GetPreviewMetadata checks the package name and calls the native getter. It decodes the
 * returned NUL-terminated UTF-8 buffer through ContentDBAPIUtils.PtrToStringUtf8, then passes the
 * same pointer back to the native side through FinalizeNativeJson. LOGTAG is also used as the log
 * tag by the event classes.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

using Tizen;
using Tizen.Applications;
using Tizen.Applications.Messages;

namespace Tizen.TV.Service.ContentService
{
    /**
     * @brief ContentDBOperationType represents the state of preview and each parameter of all.
     */
    public enum ContentDBOperationType : uint
    {
        /** Undefined */
        Undefined, ///< For internal use only.
        /** Delete all sections in DB */
        DeleteAll, ///< Delete all sections owned by the package in DB.
        /** Insert a Tile in DB */
        InsertTile, ///< For internal use only.
        /** Insert or Update a section in DB */
        InsertSection, ///< Insert a Section or update the existing section in DB.
        /** Insert All in DB */
        InsertAll ///< Insert all sections owned by the package in DB.
    };

    /**
     * @brief ContentDBAPI provides function relation to contentDB
     * @remark The update process of the preview system works based on the message port communication.
     * @code
       Description about threads and message port name space setting
       1. For the Tizen.TV.Service.ContentService, tv appcontrol manager requests preview update to its own pkgname message port.
       2. Every app who wants to use tv appcontrol manager, MUST listen its own [packageid].preview_refresh_port for preview update.
       3. Every app must use different port name space to minimize the specific CPU load, the port name space for each app is defined with changing end number.
        For Example, App#1 ( org.tizen.contentprovider.movies ) should use org.tizen.contentprovider.movies.preview-refresh-port.<number>  Port.
                     App#2 ( org.tizen.contentprovider.contents ) should use org.tizen.contentprovider.contents.preview-refresh-port.<next_number>  Port.
     * @endcode
     */
    public class ContentDBAPI
    {
        // A Event tag for Log
        public static readonly string LOGTAG = "ContentDBAPI";

        public ContentDBAPI() { }

        /**
         * @brief Get preview metadata of all sections in package
         * @param[in] Package name of app
         * @return Returns preview metadata in all sections
         */
        public static string GetPreviewMetadata(string packageName)
        {
            Log.Info(LOGTAG, "packageName : " + packageName);
            // Both null and an empty name are rejected before any native call, so the native
            // getter never receives an empty package name.
            if (string.IsNullOrEmpty(packageName))
            {
                throw new ArgumentNullException("packageName is Null");
            }

            IntPtr ret_buffer = IntPtr.Zero;
            string ret = string.Empty;

            // The managed copy is made before the pointer is handed back, so the returned string
            // does not depend on the native buffer. FinalizeNativeJson is called even when the
            // getter returned IntPtr.Zero, and its result is ignored.
            ret_buffer = Interop.ContentDBAPI.GetPreviewMetadata(packageName);
            ret = ContentDBAPIUtils.PtrToStringUtf8(ret_buffer);

            Interop.ContentDBAPI.FinalizeNativeJson(ret_buffer);
            return ret;
        }
    }

    internal static class ContentDBAPIUtils
    {
        /// <summary>
        /// Counts bytes up to the first zero byte, copies exactly that many and decodes them as
        /// UTF-8. For example, bytes 0x68 0x69 0x00 give a length of 2 and the string "hi". A null
        /// pointer or a leading zero byte yields an empty string.
        /// </summary>
        public static string PtrToStringUtf8(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
                return "";

            int len = 0;
            while (Marshal.ReadByte(ptr, len) != 0) len++;
            if (len == 0)
                return "";

            byte[] array = new byte[len];
            Marshal.Copy(ptr, array, 0, len);
            return Encoding.UTF8.GetString(array);
        }
    }

}
