/*
 * Sources an RCN allocation can come from, numbered 0 to 5 in declaration order.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ERCNAllocationOrigin
    {
        ORIGIN_AUTOSTORE = 0,
        ORIGIN_UPDATE_AUTOSTORE,
        ORIGIN_MANUALSTORE,
        ORIGIN_REORDER,
        ORIGIN_AUTOSTORE_PREDEFINED,
        ORIGIN_DYNAMICSI,
    };
}
