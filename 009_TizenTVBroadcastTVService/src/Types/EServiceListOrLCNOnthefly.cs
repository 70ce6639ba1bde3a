/*
 * Feature support levels: not supported (0), normal (1) or network mode cable (2).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum EServiceListOrLCNOnthefly
	{
		FEATURE_NOT_SUPPORT = 0,

		FEATURE_SUPPORT_NORMAL = 1,

		FEATURE_SUPPORT_NETWORK_MODE_CABLE = 2
	}
}
