/*
 * Supported scan kinds, numbered 0 through 5 without gaps.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum EScanSupportType
	{
		SCAN_FULL = 0,

		SCAN_NETWORK = 1,

		SCAN_QUICK = 2,

		SCAN_QUICK_SMATV = 3,

		SCAN_CABLE_SMATV = 4,

		SCAN_FULL_NETWORK_QUICK = 5
	}
}
