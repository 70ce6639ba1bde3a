/*
 * Declares three TV Plus tune notifications (start, success, failure), each carrying an int
 * reason.
 */
namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ITVPlus
    {
        int SendTVPlusTuneSuccess(int success_reason);
        int SendTVPlusTuneFail(int fail_reason);
        int SendTVPlusTuneStart(int start_reason);
    }
}
