/*
 * Screen fit option states: off (0), on (1) or auto (2).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum EScreenFitOptionType
	{
		SCREENFITOPTION_OFF = 0,

		SCREENFITOPTION_ON = 1,

		SCREENFITOPTION_AUTO = 2
	}
}
