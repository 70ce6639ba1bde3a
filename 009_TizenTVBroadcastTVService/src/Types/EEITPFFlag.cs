/*
 * Shows whether EIT present/following is off (0), on (1) or unknown (-1).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EEITPFFlag
    {
        EIT_PF_UNKNOWN = -1,
        EIT_PF_OFF = 0,
        EIT_PF_ON
    }
}
