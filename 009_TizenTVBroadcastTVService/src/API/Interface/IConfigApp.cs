/*
 * Generic lookup by tag; because value is ref, callers must initialize it before the call.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IConfigApp
    {
        bool Get<T>(EConfigAppTag tag, ref T value);
    }
}
