/*
 * Call codes for pipeline utility requests, numbered with a gap after the first two.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IPipelineUtility
    {
        FC_GETSTREAMTIME,
        FC_FLAGSTREAMDST,
        /// <summary>
        /// The explicit 5 leaves 2 to 4 unused, and the entries after it continue 6 through 11, so
        /// FC_GETPIDSETSTATUS is 11.
        /// </summary>
        FC_CHECKPIPELINEAVAILABLE = 5,
        FC_NOTIFYRECEIVERSTATE,
        FC_REGISTERFORSTATECHANGE,
        FC_UNREGISTERFROMSTATECHANGE,
        FC_GETTIMEOFFSET,
        FC_GETCURRENTTPMSSTATUS,
        FC_GETPIDSETSTATUS
    }
}
