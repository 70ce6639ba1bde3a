/*
 * Direction of a service change: none (0), direct (1), up (2) or down (3).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum EServiceChangeDirection
	{
		SERVICE_CHANGE_DIRECTION_NONE = 0,

		SERVICE_CHANGE_DIRECTION_DIRECT = 1,

		SERVICE_CHANGE_DIRECTION_UP = 2,

		SERVICE_CHANGE_DIRECTION_DOWN = 3
	}
}
