/*
 * Service types for a scan, where 0 covers all types.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum EScanServiceType
	{
		SCAN_SERVICE_TYPE_ALL = 0,

		SCAN_SERVICE_TYPE_TV = 1,

		SCAN_SERVICE_TYPE_RADIO = 2,

		SCAN_SERVICE_TYPE_DATA = 3
	}
}
