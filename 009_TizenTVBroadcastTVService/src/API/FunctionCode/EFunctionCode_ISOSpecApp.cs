/*
 * Call codes 0 to 4; FC_T_GET is 0 and FC_T_SET is 2, with the data service type query between
 * them.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_ISOSpecApp
    {
        FC_T_GET,
        FC_GETCURRENTDATASERVICETYPE,
        FC_T_SET,
        FC_SETPRIMARYSPEC,
        FC_UNSETPRIMARYSPEC
    }
}
