/*
 * TYPE_SERIES is 0 and TYPE_PROGRAM is 1, by declaration order.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EProgramFilteringType
    {
        TYPE_SERIES,
        TYPE_PROGRAM,
    };
}
