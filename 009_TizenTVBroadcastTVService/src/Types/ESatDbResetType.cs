/*
 * Chooses a database reset scope: ALL maps to 0 and USER to 1.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum ESatDbResetType
	{
		SATDB_RESET_ALL = 0,

		SATDB_RESET_USER = 1
	}
}
