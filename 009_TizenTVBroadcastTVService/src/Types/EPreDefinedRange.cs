/*
 * Lower and upper bound values, 1 and 99, kept as enum members.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EPreDefinedRange{
        PREDEFINED_RCN_MIN = 1,
        PREDEFINED_RCN_MAX = 99,
    };
}
