/*
 * Ways a scan stops: by the user (0), on completion (1) or forced (2).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum EScanStopRequest
	{
		SCAN_STOP_USER = 0,

		SCAN_STOP_COMPLETE = 1,

		SCAN_STOP_FORCED = 2
	}
}
