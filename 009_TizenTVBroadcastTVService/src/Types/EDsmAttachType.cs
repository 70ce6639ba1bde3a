/*
 * Tells how a DSM attach is bound: bound 0, service unbound 1, mux unbound 2.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDsmAttachType
    {
        DSM_ATTACH_TYPE_BOUND = 0,
        DSM_ATTACH_TYPE_SERVICE_UNBOUND,
        DSM_ATTACH_TYPE_MUX_UNBOUND
    }
}
