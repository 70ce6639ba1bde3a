/*
 * Queries satellites and transponders by criteria, fills caller-supplied lists for the list
 * variants, and manages user transponders, database resets and update checks.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ISatellite
    {
        int FindSatelliteList(TCCriteriaHelper criteria, List<TSSatellite> satellites);

        int FindSatellite(TCCriteriaHelper criteria, TSSatellite satellite);

        int SetSatellitePosition(ESatelliteId satelliteId, ECardinalDirection direction, uint position);

        int FindTransponderList(TCCriteriaHelper criteria, List<TSTransponder> transponders);

        int FindTransponder(TCCriteriaHelper criteria, TSTransponder transponder);

        /// <summary>
        /// The new transponder's id comes back through userTransponderId, which is the same ushort
        /// that RemoveUserTransponder takes.
        /// </summary>
        int AddUserTransponder(TSTransponder transponder, ref ushort userTransponderId);

        int RemoveUserTransponder(ushort userTransponderId);

        int Reset(ESatDbResetType resetType);

        /// <summary>
        /// Reports through the ref flag, while ConfirmDbUpdate takes no arguments.
        /// </summary>
        int CheckDbUpdated(ref bool dbUpdated);

        int ConfirmDbUpdate();
    }
}
