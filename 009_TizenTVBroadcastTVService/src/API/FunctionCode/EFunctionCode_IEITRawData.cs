/*
 * Codes 0 to 3 select the four FC_GETRAWEPGDATAUSINGALLOC variants, so a variant with suffix n has
 * value n minus 1 and the unsuffixed one is 0.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IEITRawData
    {
        FC_GETRAWEPGDATAUSINGALLOC,
        FC_GETRAWEPGDATAUSINGALLOC_2,
        FC_GETRAWEPGDATAUSINGALLOC_3,
        FC_GETRAWEPGDATAUSINGALLOC_4
    }
}
