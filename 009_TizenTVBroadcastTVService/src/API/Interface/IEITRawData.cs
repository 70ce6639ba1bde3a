/*
 * Four overloads of one raw EPG fetch select data by different keys. The keys are three ushort
 * IDs, those IDs plus an event ID, those IDs plus a start time and duration, or a single int
 * handle. Each overload takes a TTRawEpgData argument last.
 */
using System;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IEITRawData
    {
        int GetRawEpgDataUsingAlloc(UInt16 in_tsid, UInt16 in_onid, UInt16 in_sid,
                                    TTRawEpgData out_raw_epg_data);
        int GetRawEpgDataUsingAlloc(UInt16 in_tsid, UInt16 in_onid, UInt16 in_sid, UInt16 in_event_id,
                                    TTRawEpgData out_raw_epg_data);
        int GetRawEpgDataUsingAlloc(UInt16 in_tsid, UInt16 in_onid, UInt16 in_sid,
                                    UInt32 in_start_time, UInt32 in_duration,
                                    TTRawEpgData out_raw_epg_data);
        int GetRawEpgDataUsingAlloc(Int32 in_handle,
                                    TTRawEpgData out_raw_epg_data);

    }
}
