/*
 * Scan service modes, where -1 marks an unknown mode and 0 means none.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum EScanServiceMode
	{
		SCAN_SERVICE_MODE_UNKNOWN = -1,

		SCAN_SERVICE_MODE_NONE = 0,

		SCAN_SERVICE_MODE_ALL = 1,

		SCAN_SERVICE_MODE_FREE = 2,

		SCAN_SERVICE_MODE_SCRAMBLED = 3
	}
}
