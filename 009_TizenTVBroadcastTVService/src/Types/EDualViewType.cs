/*
 * Picks the dual view type, dual TV (0) or TV to mobile (1).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDualViewType
    {
        DUALVIEW_TYPE_DUALTV = 0,
        DUALVIEW_TYPE_TV2MOBILE
    }
}
