/*
 * Declares rating and lock controls that act on a TVSHandle. Setters take the new value as an
 * argument, while each Get or Flag method writes its answer into a ref argument and returns an
 * int. Most getters pair with a setter of the same stem, such as FlagRespondToCam with
 * SetRespondToCam and GetTempUnblockedLevel with SetTempUnblockedLevel.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IRatingUtil
    {
        /// <summary>
        /// Takes the rating as a plain int, whereas the nearby lock setters take a bool.
        /// </summary>
        int SetUnlockedInfo(TVSHandle in_handle, int in_rating_info);
        int GetTempRatingBlockedFlag(TVSHandle in_handle, ref bool out_flag);
        int SetTempRatingBlockedFlag(TVSHandle in_handle, bool in_flag);
        int SetTempUnblockedLevel(TVSHandle in_handle, int in_rating);
        int GetTempUnblockedLevel(TVSHandle in_handle, ref int out_rating);
        int SetUnBlockedFlag18(TVSHandle in_handle, bool in_flag);
        int SetRespondToCam(TVSHandle in_handle, bool in_flag);
        int FlagRespondToCam(TVSHandle in_handle, ref bool out_flag);
        int SetServiceLocked(TVSHandle in_handle, bool in_serviceLocked);
        int FlagServiceLocked(TVSHandle in_handle, ref bool out_serviceLocked);
        int SetTempUnblockedValsalinChildLock(TVSHandle in_handle, bool in_bChildLocked);
        int FlagTempUnblockedValsalinChildLock(TVSHandle in_handle, ref bool out_bChildLocked);
        int SetTempRatingBlockedByCamFlag(TVSHandle in_handle, bool in_flag);
        int GetTempRatingBlockedByCamFlag(TVSHandle in_handle, ref bool out_flag);
        /// <summary>
        /// Takes only the handle, so it carries no rating value of its own.
        /// </summary>
        int SendRatingChangedFromGuide(TVSHandle in_handle);
        int SetUnlockedInfoWhenFactoryMode(TVSHandle in_handle, bool in_lock);
    }
}
