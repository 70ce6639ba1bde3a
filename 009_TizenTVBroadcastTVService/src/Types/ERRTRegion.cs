/*
 * Region codes with gaps: 3 is unused, and no member has the value 0.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ERRTRegion
    {
        RRT_REGION_US = 1,
        RRT_REGION_CANADIAN = 2,
        RRT_REGION_KR = 4,
        RRT_REGION_DOWNLOADABLE = 5,
    };
}
