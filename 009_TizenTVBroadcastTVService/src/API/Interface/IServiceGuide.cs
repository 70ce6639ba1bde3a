/*
 * Reads program guide data. Program lists come back in sorted dictionaries keyed by uint, and a
 * ulong-keyed outer map is used for the multi-service form. Programs are found by service and time
 * window, CRID, genre, split, or position relative to a reference program. It also swaps programs
 * between services, checks existence and group membership, sets the focus range for dynamic
 * updates, and saves data.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IServiceGuide
    {
        int GetSplitProgramList(TCProgramId programId, SortedDictionary<uint,TCProgramData> out_program_map);

        /// <summary>
        /// Selects programs on one service from startTime over duration, both uint.
        /// </summary>
        int GetProgramList(ulong serviceId, uint startTime, uint duration, SortedDictionary<uint, TCProgramData> out_program_map);

        /// <summary>
        /// Selects programs by CRID string and type instead of by time window.
        /// </summary>
        int GetProgramList(string crid, ECRIDType cridType, SortedDictionary<uint, TCProgramData> out_program_map);

        /// <summary>
        /// Finds a program relative to referenceProgramId according to the indicator.
        /// </summary>
        int GetProgram(EProgramIndicator indicator, TCProgramId referenceProgramId, TCProgramData program);

        int GetProgram(TCProgramId referenceProgramId, TCProgramData program);

        /// <summary>
        /// Adds a genre filter to the relative lookup.
        /// </summary>
        int GetProgram(EProgramIndicator in_indicator, EFSatEventGenreType in_genre, TCProgramId in_program_id, TCProgramData out_program_data);

        int GetPresentProgram(ulong serviceId, TCProgramData program);

        int GetGenreList(SortedDictionary<ushort, string> out_genre_map);

        int SwapPrograms(ulong destService, ulong srcService);

        int CheckProgramExists(ulong serviceId, uint startTime, uint duration, ref bool exist);

        int GetBarkerChannel(TSTvMode tvMode, TSBarkerChannelLocator barkerChannel);

        int GetSimulcastInfo(TCProgramId in_programId, List<ESimulcastInfo> out_simulcastInfoList);

        /// <summary>
        /// Times here are ulong, while the per-service GetProgramList uses uint.
        /// </summary>
        int GetProgramListByGenre(ulong in_starttime, ulong in_duration, EFSatEventGenreType in_event_genre_type, SortedDictionary<uint, TCProgramData> out_program_map);

        int CheckServiceInGroup(ushort freesatId, ushort groupId, ref bool exist);

        /// <summary>
        /// Ties a service-id list and a ulong time range to one subscribe id.
        /// </summary>
        int SetEPGDynamicUpdateEventFocusRange(int in_subscribe_id, List<ulong> in_service_ids, ulong in_start_time, ulong in_end_time);

        /// <summary>
        /// Returns one inner program map per entry in the outer ulong-keyed map, covering several
        /// services in one call.
        /// </summary>
        int GetProgramList(List<ulong> servicesId, uint startTime, uint duration, SortedDictionary<ulong, SortedDictionary<uint, TCProgramData>> programMap);

        /// <summary>
        /// Takes no arguments.
        /// </summary>
        int SaveProgramData();
    }

}
