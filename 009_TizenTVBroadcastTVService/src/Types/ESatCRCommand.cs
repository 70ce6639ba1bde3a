/*
 * Enumerates three slot frequency commands: detect (0), verify (1) and stop (2).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum ESatCRCommand
	{
		SATCR_DETECT_SLOT_FREQUENCY = 0,

		SATCR_VERIFY_SLOT_FREQUENCY = 1,

		SATCR_STOP_SLOT_FREQUENCY_ACTION = 2
	}
}
