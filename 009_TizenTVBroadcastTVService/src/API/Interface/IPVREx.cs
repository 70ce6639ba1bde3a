/*
 * Declares thumbnail, tuner-availability and conflict queries. List results can arrive only by
 * changing the caller's List objects, while single values come back through ref parameters.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IPVREx
    {
        int MakeThumbnailFrameFileStart(string fileName);
        int GetThumbnailFrameFileInfo(List<int> size, List<int> codecType);

        //function for checking the available tuner
        int CheckAvailableTunerToRecord(ulong serviceId, ref int result);
        int GetCandidateTunerList(ulong serviceId, List<TCTunerInfo> tunerInfoList);
        /// <summary>
        /// Both conflict queries also return isAll through ref, alongside the list of TVSHandle
        /// entries.
        /// </summary>
        int GetConflictRecordListForChannelChange(int screenId, ulong serviceId, List<TVSHandle> conflictRecordList, ref bool isAll);
        int GetConflictRecordListForSourceChange(int screenId, int sourceType, List<TVSHandle> conflictRecordList, ref bool isAll);
        int IsFileRecordedLocal(string fileName, ref bool result);
            
    }
}
