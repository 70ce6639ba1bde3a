/*
 * Distinguishes single (0) from dual (1) satellite antenna connections.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum ESatelliteAntennaConnectionType
	{
		CONNECT_SINGLE = 0,

		CONNECT_DUAL = 1
	}
}
