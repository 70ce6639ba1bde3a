/*
 * Section subscription sources: cache only, cache or stream, or stream only.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
	public enum ESectionSubscribeType
	{
		SECTION_SUBSCRIBE_CACHE = 0,

		SECTION_SUBSCRIBE_CACHE_OR_STREAM = 1,

		SECTION_SUBSCRIBE_STREAM = 2
	}
}
