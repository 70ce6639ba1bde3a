/*
 * Int16-backed tag enum whose only member, Empty, is zero, which is also the type's default value.
 */
using Tizen.TV.Broadcast.TVService.Core;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum CommonTag : System.Int16
    {
        Empty = 0,
    }
}
