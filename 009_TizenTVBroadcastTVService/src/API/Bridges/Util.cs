/*
 * Collects general TV service utilities behind one shared proxy: dual-TV audio and video, master
 * audio selection, system time and time zone, editability and delete-support checks, preferred
 * language, and service database copy, replace, backup and restore. No profile prefix is added
 * automatically; methods that need a profile take it as an argument. Each method pushes inputs and
 * then output slots in a fixed order, and returns the remote status or -1 when Run fails.
 * InitTVSConnection must come before Instance.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public partial class Util : IUtil
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// Double-checked creation: after the first call the lock is skipped.
        /// </summary>
        public static Util Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new Util();
                    }
                }
            }
            return _instance;
        }

        protected Util()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        /// <summary>
        /// Takes the profile and sub id from the handle; the ushort sub id widens to the int
        /// screenid of the overload below.
        /// </summary>
        public int GetPreferredLanguage(TVSHandle handle, ref uint language)
        {
            return GetPreferredLanguage(handle.profileId, handle.subId, ref language);
        }

        private static Util _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.IUtil";

        /// <summary>
        /// The flag is the only input; the status is the result.
        /// </summary>
        public unsafe int SetDualTvAvOff(bool onOff)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(onOff);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetDualTvAvOff", (short)EFunctionCode_IUtil.FC_SETDUALTVAVOFF, false) ? ret : -1;
        }

        /// <summary>
        /// The profile is pushed before the screen id.
        /// </summary>
        public unsafe int SelectMasterAudio(EProfile profileId, int screenId)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(profileId);
            helper.PushIn(screenId);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SelectMasterAudio", (short)EFunctionCode_IUtil.FC_SELECTMASTERAUDIO, false) ? ret : -1;
        }

        /// <summary>
        /// Two outputs in order, profile then screen; both are copied back even when Run fails.
        /// </summary>
        public unsafe int GetMasterAudio(ref EProfile profileId, ref int screenId)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EProfile o0 = profileId;
            int o1 = screenId;
            helper.PushOut(new ValueWrapper(&o0, typeof(EProfile)));
            helper.PushOut(new ValueWrapper(&o1, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetMasterAudio", (short)EFunctionCode_IUtil.FC_GETMASTERAUDIO, false);
            profileId = o0;
            screenId = o1;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The time goes out as an unsigned 64-bit value, unchanged.
        /// </summary>
        public unsafe int SetTVSystemTime(ulong UTC)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(UTC);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetTVSystemTime", (short)EFunctionCode_IUtil.FC_SETTVSYSTEMTIME, false) ? ret : -1;
        }

        /// <summary>
        /// offset is seeded into o0 and copied back regardless of the result.
        /// </summary>
        public unsafe int GetTimeZoneOffset(ETimeZone timeZone, ref int offset)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = offset;
            helper.PushIn(timeZone);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetTimeZoneOffset", (short)EFunctionCode_IUtil.FC_GETTIMEZONEOFFSET, false);
            offset = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// autoClockType follows the same seed-and-copy-back pattern.
        /// </summary>
        public unsafe int GetAutoClockType(ref ETypeOfAutoClock autoClockType)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ETypeOfAutoClock o0 = autoClockType;
            helper.PushOut(new ValueWrapper(&o0, typeof(ETypeOfAutoClock)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetAutoClockType", (short)EFunctionCode_IUtil.FC_GETAUTOCLOCKTYPE, false);
            autoClockType = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// editable is read back through o0 after the mode is sent.
        /// </summary>
        public unsafe int CheckRCNEditable(TSTvMode tvMode, ref bool editable)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = editable;
            helper.PushIn(tvMode);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckRCNEditable", (short)EFunctionCode_IUtil.FC_CHECKRCNEDITABLE, false);
            editable = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The mode goes first and the flag second.
        /// </summary>
        public unsafe int SetRCNEditable(TSTvMode tvMode, bool editable)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(tvMode);
            helper.PushIn(editable);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetRCNEditable", (short)EFunctionCode_IUtil.FC_SETRCNEDITABLE, false) ? ret : -1;
        }

        /// <summary>
        /// deletable comes back through o0, with the same copy-back rule.
        /// </summary>
        public unsafe int CheckServiceDeleteSupport(TSTvMode tvMode, ref bool deletable)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = deletable;
            helper.PushIn(tvMode);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckServiceDeleteSupport", (short)EFunctionCode_IUtil.FC_CHECKSERVICEDELETESUPPORT, false);
            deletable = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Profile and screen are pushed explicitly here, and language comes back through o0 even
        /// when Run fails.
        /// </summary>
        public unsafe int GetPreferredLanguage(EProfile profileId, int screenid, ref uint language)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = language;
            helper.PushIn(profileId);
            helper.PushIn(screenid);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetPreferredLanguage", (short)EFunctionCode_IUtil.FC_GETPREFERREDLANGUAGE, false);
            language = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The path string is the only input.
        /// </summary>
        public unsafe int GetServiceDb(string path)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(path);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetServiceDb", (short)EFunctionCode_IUtil.FC_GETSERVICEDB, false) ? ret : -1;
        }

        /// <summary>
        /// The path goes out, and status comes back through o0 even when Run fails.
        /// </summary>
        public unsafe int ReplaceServiceDb(string path, ref EServiceDbReplacementStatus status)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            EServiceDbReplacementStatus o0 = status;
            helper.PushIn(path);
            helper.PushOut(new ValueWrapper(&o0, typeof(EServiceDbReplacementStatus)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "ReplaceServiceDb", (short)EFunctionCode_IUtil.FC_REPLACESERVICEDB, false);
            status = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Backup and Restore send one path and differ only in function code.
        /// </summary>
        public unsafe int Backup(string path)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(path);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "Backup", (short)EFunctionCode_IUtil.FC_BACKUP, false) ? ret : -1;
        }

        public unsafe int Restore(string path)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(path);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "Restore", (short)EFunctionCode_IUtil.FC_RESTORE, false) ? ret : -1;
        }

        /// <summary>
        /// SaveHistoryTrace and ClearHistoryTrace send nothing and differ only in function code.
        /// </summary>
        public unsafe int SaveHistoryTrace()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SaveHistoryTrace", (short)EFunctionCode_IUtil.FC_SAVEHISTORYTRACE, false) ? ret : -1;
        }

        public unsafe int ClearHistoryTrace()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ClearHistoryTrace", (short)EFunctionCode_IUtil.FC_CLEARHISTORYTRACE, false) ? ret : -1;
        }
    }
}
