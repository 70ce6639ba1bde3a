/*
 * Sets how CAM filtering applies: not used (0), on (1), or according to the scan mode (2).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EFilterCamMode
    {
        FILTER_CAMODE_NOTUSE = 0,
        FILTER_CAMODE,
        FILTER_CAMODE_AccodingTo_SCANMODE
    }
}
