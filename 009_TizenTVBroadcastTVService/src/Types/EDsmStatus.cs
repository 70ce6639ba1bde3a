/*
 * Reports DSM results: DSM_STATUS_OK is 0, the failure states count up from 1, and unknown is -1.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDsmStatus
    {
        DSM_STATUS_UNKNOWN = -1,
        DSM_STATUS_OK = 0,
        DSM_STATUS_NOT_FOUND,
        DSM_STATUS_NOT_AVAILABLE,
        DSM_STATUS_ABORT

    }
}
