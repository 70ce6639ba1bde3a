/*
 * Screen aspect and zoom modes, with 16:9 as the zero, and so default, value.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum EScreenModeData
	{
		SCREENMODE_16_9 = 0,

		SCREENMODE_WIDEZOOM = 1,

		SCREENMODE_ZOOM = 2,

		SCREENMODE_4_3 = 3,

		SCREENMODE_21_9 = 4
	}
}
