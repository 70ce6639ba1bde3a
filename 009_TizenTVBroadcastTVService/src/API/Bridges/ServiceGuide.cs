/*
 * Queries programme guide data, such as program lists, single programs, genres, simulcast
 * information and barker channels, from the TV service through one shared proxy with no profile
 * prefix. Results go into caller-supplied dictionaries, lists or data objects handed to the helper
 * as output slots. Several methods share a remote name and are told apart only by function code.
 * Each returns the remote status, or -1 when Run fails, and InitTVSConnection must come before
 * Instance.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class ServiceGuide : IServiceGuide
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// Double-checked creation, so the lock is taken only until the first proxy exists.
        /// </summary>
        public static ServiceGuide Instance()
        {
            if (_instance == null)
            {
                lock (looker)
                {
                    if (_instance == null)
                    {
                        _instance = new ServiceGuide();
                    }
                }
            }
            return _instance;
        }

        protected ServiceGuide()
        {
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        private static ServiceGuide _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.IServiceGuide";

        /// <summary>
        /// Fills the caller's map, keyed by a 32-bit value, with the programs for programId.
        /// </summary>
        public unsafe int GetSplitProgramList(TCProgramId programId, SortedDictionary<uint,TCProgramData> out_program_map)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(programId);
            helper.PushOut(out_program_map);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetSplitProgramList", (short)EFunctionCode_IServiceGuide.FC_GETSPLITPROGRAMLIST, false) ? ret : -1;
        }

        /// <summary>
        /// Sends service, start and duration in that order; the remote side gets the three values
        /// by position only.
        /// </summary>
        public unsafe int GetProgramList(ulong serviceId, uint startTime, uint duration, SortedDictionary<uint, TCProgramData> out_program_map)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(serviceId);
            helper.PushIn(startTime);
            helper.PushIn(duration);
            helper.PushOut(out_program_map);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetProgramList", (short)EFunctionCode_IServiceGuide.FC_GETPROGRAMLIST, false) ? ret : -1;
        }

        /// <summary>
        /// Same remote name as the other GetProgramList overloads, but FC_GETPROGRAMLIST_2 selects
        /// the CRID form, with the string pushed as is.
        /// </summary>
        public unsafe int GetProgramList(string crid, ECRIDType cridType, SortedDictionary<uint, TCProgramData> out_program_map)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(crid);
            helper.PushIn(cridType);
            helper.PushOut(out_program_map);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetProgramList", (short)EFunctionCode_IServiceGuide.FC_GETPROGRAMLIST_2, false) ? ret : -1;
        }

        /// <summary>
        /// Sends the indicator and the reference program and fills the caller's program object.
        /// </summary>
        public unsafe int GetProgram(EProgramIndicator indicator, TCProgramId referenceProgramId, TCProgramData program)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(indicator);
            helper.PushIn(referenceProgramId);
            helper.PushOut(program);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetProgram", (short)EFunctionCode_IServiceGuide.FC_GETPROGRAM, false) ? ret : -1;
        }

        /// <summary>
        /// Shares the name GetProgram; FC_GETPROGRAM_4 is the code for the reference-only form.
        /// </summary>
        public unsafe int GetProgram(TCProgramId referenceProgramId, TCProgramData program)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(referenceProgramId);
            helper.PushOut(program);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetProgram", (short)EFunctionCode_IServiceGuide.FC_GETPROGRAM_4, false) ? ret : -1;
        }

        /// <summary>
        /// Adds a genre filter between indicator and program id; FC_GETPROGRAM_5 selects this form.
        /// </summary>
        public unsafe int GetProgram(EProgramIndicator in_indicator, EFSatEventGenreType in_genre, TCProgramId in_program_id, TCProgramData out_program_data)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(in_indicator);
            helper.PushIn(in_genre);
            helper.PushIn(in_program_id);
            helper.PushOut(out_program_data);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetProgram", (short)EFunctionCode_IServiceGuide.FC_GETPROGRAM_5, false) ? ret : -1;
        }

        /// <summary>
        /// The present program of the service is delivered into the caller's program object.
        /// </summary>
        public unsafe int GetPresentProgram(ulong serviceId, TCProgramData program)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(serviceId);
            helper.PushOut(program);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetPresentProgram", (short)EFunctionCode_IServiceGuide.FC_GETPRESENTPROGRAM, false) ? ret : -1;
        }

        /// <summary>
        /// Takes no input; the genre map is filled into the caller's dictionary.
        /// </summary>
        public unsafe int GetGenreList(SortedDictionary<ushort, string> out_genre_map)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushOut(out_genre_map);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetGenreList", (short)EFunctionCode_IServiceGuide.FC_GETGENRELIST, false) ? ret : -1;
        }

        /// <summary>
        /// Destination is pushed before source, so swapping the arguments swaps their roles.
        /// </summary>
        public unsafe int SwapPrograms(ulong destService, ulong srcService)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(destService);
            helper.PushIn(srcService);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SwapPrograms", (short)EFunctionCode_IServiceGuide.FC_SWAPPROGRAMS, false) ? ret : -1;
        }

        /// <summary>
        /// exist is seeded from the caller and copied back even when Run fails.
        /// </summary>
        public unsafe int CheckProgramExists(ulong serviceId, uint startTime, uint duration, ref bool exist)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = exist;
            helper.PushIn(serviceId);
            helper.PushIn(startTime);
            helper.PushIn(duration);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckProgramExists", (short)EFunctionCode_IServiceGuide.FC_CHECKPROGRAMEXISTS, false);
            exist = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// The barker locator for the mode is delivered into the caller's object.
        /// </summary>
        public unsafe int GetBarkerChannel(TSTvMode tvMode, TSBarkerChannelLocator barkerChannel)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(tvMode);
            helper.PushOut(barkerChannel);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetBarkerChannel", (short)EFunctionCode_IServiceGuide.FC_GETBARKERCHANNEL, false) ? ret : -1;
        }

        public unsafe int GetSimulcastInfo(TCProgramId in_programId, List<ESimulcastInfo> out_simulcastInfoList)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(in_programId);
            helper.PushOut(out_simulcastInfoList);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetSimulcastInfo", (short)EFunctionCode_IServiceGuide.FC_GETSIMULCASTINFO, false) ? ret : -1;
        }

        /// <summary>
        /// Start and duration are 64-bit here, unlike the 32-bit ones in GetProgramList.
        /// </summary>
        public unsafe int GetProgramListByGenre(ulong in_starttime, ulong in_duration, EFSatEventGenreType in_event_genre_type, SortedDictionary<uint, TCProgramData> out_program_map)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(in_starttime);
            helper.PushIn(in_duration);
            helper.PushIn(in_event_genre_type);
            helper.PushOut(out_program_map);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetProgramListByGenre", (short)EFunctionCode_IServiceGuide.FC_GETPROGRAMLISTBYGENRE, false) ? ret : -1;
        }

        /// <summary>
        /// Same copy-back pattern as CheckProgramExists, keyed by the two ushort ids.
        /// </summary>
        public unsafe int CheckServiceInGroup(ushort freesatId, ushort groupId, ref bool exist)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            bool o0 = exist;
            helper.PushIn(freesatId);
            helper.PushIn(groupId);
            helper.PushOut(new ValueWrapper(&o0, typeof(bool)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "CheckServiceInGroup", (short)EFunctionCode_IServiceGuide.FC_CHECKSERVICEINGROUP, false);
            exist = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// Sends four inputs in order: subscribe id, service ids, start and end; the status is the
        /// only result.
        /// </summary>
        public unsafe int SetEPGDynamicUpdateEventFocusRange(int in_subscribe_id, List<ulong> in_service_ids, ulong in_start_time, ulong in_end_time)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(in_subscribe_id);
            helper.PushIn(in_service_ids);
            helper.PushIn(in_start_time);
            helper.PushIn(in_end_time);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SetEPGDynamicUpdateEventFocusRange", (short)EFunctionCode_IServiceGuide.FC_SETEPGDYNAMICUPDATEEVENTFOCUSRANGE, false) ? ret : -1;
        }

        /// <summary>
        /// The multi-service GetProgramList fills a map of maps, outer key service id and inner key
        /// as in the single-service form; FC_GETPROGRAMLIST_4 selects it.
        /// </summary>
        public unsafe int GetProgramList(List<ulong> servicesId, uint startTime, uint duration, SortedDictionary<ulong, SortedDictionary<uint, TCProgramData>> programMap)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushIn(servicesId);
            helper.PushIn(startTime);
            helper.PushIn(duration);
            helper.PushOut(programMap);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetProgramList", (short)EFunctionCode_IServiceGuide.FC_GETPROGRAMLIST_4, false) ? ret : -1;
        }

        /// <summary>
        /// Takes no input; only the remote status comes back.
        /// </summary>
        public unsafe int SaveProgramData()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SaveProgramData", (short)EFunctionCode_IServiceGuide.FC_SAVEPROGRAMDATA, false) ? ret : -1;
        }
    }
}
