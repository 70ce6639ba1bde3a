/*
 * Declares stream-time, time-offset and receiver state-change calls; registering and unregistering
 * take the same pair of state and receiver ID.
 */
using System;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IPipelineUtility
    {
        int GetStreamTime(ref uint streamTime);
        int FlagStreamDST();
        int GetTimeOffset(ref uint timeOfTimeChange, ref int nextTimeOffset, ref int currentTimeOffset);
        int CheckPipelineAvailable(ref bool available);
        /// <summary>
        /// Omitting serviceId passes UInt64.MaxValue; RegisterForStateChange likewise defaults
        /// useTimeout to false.
        /// </summary>
        int NotifyReceiverState(EStateChange state, string receiverId, bool ready, ulong serviceId = UInt64.MaxValue);
        int RegisterForStateChange(EStateChange state, string receiverId, bool useTimeout = false);
        int UnregisterFromStateChange(EStateChange state, string receiverId);
        int GetCurrentTPMSStatus(TCTPMSStatus status);

        int GetPIDSetStatus(ref bool done);
    }
}
