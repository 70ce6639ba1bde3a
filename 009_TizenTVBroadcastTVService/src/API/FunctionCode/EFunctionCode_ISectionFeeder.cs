/*
 * Section feeder codes: start is 0, stop is 1, feed is 2 and FC_STARTFORCI is 3.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_ISectionFeeder
    {
        FC_START,
        FC_STOP,
        FC_FEEDSECTION,
        FC_STARTFORCI
    }
}
