using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.System
{
    /// <summary>
    /// Enumeration for vconf error.
    /// </summary>
    public enum VconfErrorType
    {
        OK = 0,
        Error = -1,
        Wrong_Prefix = -2,
        Wrong_Type = -3,
        Wrong_Value = -4,
        Not_initialized = -5,
        No_Mem = -6,

        File_Perm = -11, /*< Permission denied */
        File_Busy = -12, /*< Busy */
        File_No_Mem = -13, /*< Out of memory */
        File_No_Ent = -14, /*< No such file or directory */

        File_Open = -21, /*< Open Fail */
        File_Fread = -22, /*< fread Fail */
        File_Fgets = -23, /*< fgets Fail */
        File_Write = -24, /*< Write Fail */

        File_Sync = -25, /*< fsync fail */
        File_Close = -26, /*< fclose fail */
        File_Access = -27, /*< Illegal Access */
        File_Chmod = -28, /*< chmod failed */
        File_Lock = -29, /*< flock failed */
        File_Remove = -30, /*< remove failed */
        File_Seek = -31, /*< fseek failed */
        File_Truncate = -32,    /**< Unable to shorten file */

        Not_Supported = -33,        /**< The backend does not support this request*/
    }

    public struct VconfKeyNode
    {
        public string keyname;          /**< key name */
        public VconfType type;          /**< key type */
        public Int32 intValue;          /**< integer value */
        public Int32 boolValue;         /**< bool value */
        public double dblValue;          /**< double value */
        public string strValue;          /**< string value */
    }

    public enum VconfType
    {
        None,
        String = 40,
        Int = 41,
        Double = 42,
        Bool = 43,
        Dir = 44
    }

    public enum VconfGetOption
    {
        Key,    /**< get specified key only */
        All,    /**< get a node and its all sub nodes */
        Dir,    /**< get a node's direct sub nodes only */
    }
}
