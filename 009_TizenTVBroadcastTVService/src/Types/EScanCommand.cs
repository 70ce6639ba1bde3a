/*
 * Scan control commands, where stop is 0 and a forced stop is the separate value 4.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum EScanCommand
	{
		COMMAND_STOP = 0,

		COMMAND_START = 1,

		COMMAND_PAUSE = 2,

		COMMAND_RESUME = 3,

		COMMAND_STOP_FORCED = 4
	}
}
