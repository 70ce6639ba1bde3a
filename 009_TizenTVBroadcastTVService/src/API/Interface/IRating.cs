/*
 * Rating data is set and read as a uint for each ERatingData key; GetRatingInfo returns its
 * results through a caller-supplied list.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IRating
    {
        int GetRatingInfo(List<TSRatingInfo> ratingInfo);

        int SetRatingData(ERatingData ratingData, uint value);

        int GetRatingData(ERatingData ratingData, ref uint value);

    }
}
