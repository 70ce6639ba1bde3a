/*
 * Tuner codes numbered implicitly from 0 in declaration order, so the eleventh and last,
 * FC_GETTUNESIGNALSTATE, is 10.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_ITunerControl : int
    {
        FC_GETSIGNALSTRENGTH,
        FC_GETSIGNALQUALITY,
        FC_GETSNR,
        FC_RESETMFT,
        FC_TUNEFORMFT,
        FC_SAVEFORMFT,
        FC_GETTUNEROFFSETFORMFT,
        FC_GETBER,
        FC_GETSIGNALKIND,
        FC_GETTUNERINDEX,
        FC_GETTUNESIGNALSTATE
    }
}
