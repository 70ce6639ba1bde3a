/*
 * Codes 0 to 3 for positioner and SatCR commands and for reading or setting LNB power.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_ISatelliteControl
    {
        FC_SENDPOSITIONERCOMMAND,
        FC_SENDSATCRCOMMAND,
        FC_GETLNBPOWER,
        FC_SETLNBPOWER
    }
}
