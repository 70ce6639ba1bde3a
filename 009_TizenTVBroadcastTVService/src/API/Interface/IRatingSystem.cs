/*
 * Lock state is read and set for each pair of dimension and rating value; GetRRS takes a
 * region-rating object.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IRatingSystem
    {
        int GetRRS(TCRegionRating rrSystem);

        int GetRRSLock(int dimension, int ratingValue, ref bool onOff);

        int SetRRSLock(int dimension, int ratingValue, bool onOff);

    }
}
