/*
 * Chooses which settings to reset: all (0), satellite (1) or SatCR (2).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum ESatSettingsResetType
	{
		SATSET_RESET_ALL = 0,

		SATSET_RESET_SATELLITE = 1,

		SATSET_RESET_SATCR = 2
	}
}
