/*
 * Reads and writes spec values by tag as untyped objects, so callers cast the value from Get. Get
 * and Set return bool, while the primary-spec and data-service calls return int.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ISOSpecApp
    {
        bool Get(ESOSpecTag tag, ref object value);

        bool Set(ESOSpecTag tag, object value);

        int SetPrimarySpec(ESpecCode specCode);

        int UnsetPrimarySpec();
        
        int GetCurrentDataServiceType(ref EDataServiceSupportType dataType);
    }
}
