/*
 * Codes numbered by order: FC_SENDTVPLUSTUNESUCCESS is 0, FC_SENDTVPLUSTUNEFAIL 1 and
 * FC_SENDTVPLUSTUNESTART 2.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_ITVPlus : int
    {
        FC_SENDTVPLUSTUNESUCCESS,
        FC_SENDTVPLUSTUNEFAIL,

        // TVPlus external tuning
        FC_SENDTVPLUSTUNESTART
    }
}
