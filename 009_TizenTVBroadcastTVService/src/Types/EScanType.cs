/*
 * Scan types, from quick (0) and full (1) through the named and numbered variants up to 8, with -1
 * marking an unknown type.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum EScanType
	{
		SCAN_TYPE_UNKNOWN = -1,

		SCAN_TYPE_QUICK = 0,

		SCAN_TYPE_FULL = 1,

		SCAN_TYPE_SDU_EUTELSAT = 2,

		SCAN_TYPE_SDU_TURKSAT = 3,

		SCAN_TYPE_MDU1 = 4,

		SCAN_TYPE_MDU2 = 5,

		SCAN_TYPE_MDU3 = 6,

		SCAN_TYPE_MDU4 = 7,

		SCAN_TYPE_MDU5 = 8
	}
}
