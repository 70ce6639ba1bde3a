/*
 * Drives scanning. Auto scan, manual scan, homing channel search and clear-scramble each have
 * start, stop, pause and resume calls. Manual analog scan also has separate activate and
 * deactivate calls, and StoreServiceForManualAnalogScan saves a result under a ushort major
 * number.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IScanControl
    {
        int StartAutoScan();
        /// <summary>
        /// force defaults to false here, but StopHomingChannelSearch requires it explicitly.
        /// </summary>
        int StopAutoScan(bool force = false);
        int PauseAutoScan();
        int ResumeAutoScan();
        int ActivateManualAnalogScan();
        int DeactivateManualAnalogScan();
        int StartManualScan(TSScanChannel scanChannel);
        int StopManualScan();
        int PauseManualScan();
        int ResumeManualScan();
        int StoreServiceForManualAnalogScan(ushort major);
        /// <summary>
        /// The homing calls default to PROFILE_TYPE_MAIN with subId 0, so calls that omit them
        /// target that profile.
        /// </summary>
        int StartHomingChannelSearch(List<TSHomingChannelLocator> homingCandidates, EProfile profileId = EProfile.PROFILE_TYPE_MAIN, ushort subId = 0);
        int StopHomingChannelSearch(bool force, EProfile profileId = EProfile.PROFILE_TYPE_MAIN, ushort subId = 0);
        int PauseHomingChannelSearch(EProfile profileId = EProfile.PROFILE_TYPE_MAIN, ushort subId = 0);
        int ResumeHomingChannelSearch(EProfile profileId = EProfile.PROFILE_TYPE_MAIN, ushort subId = 0);
        /// <summary>
        /// Only the start call takes a channel type; stop, pause and resume take no arguments.
        /// </summary>
        int StartClearScramble(EChannelType channelType);
        int StopClearScramble();
        int PauseClearScramble();
        int ResumeClearScramble();
    }
}
