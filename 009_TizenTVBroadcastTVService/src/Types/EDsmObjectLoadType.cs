/*
 * Lists DSM object load types, with DSM_OBJLOAD_UNKNOWN at -1 and the others counting from 0 to 3.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDsmObjectLoadType
    {
        DSM_OBJLOAD_UNKNOWN = -1,
        DSM_OBJLOAD_ASYNC = 0,
        DSM_OBJLOAD_DIR_ENTRIES,
        DSM_OBJLOAD_CP_ZERO,
        DSM_CONTENT_TYPE_ASYNC,
    }
}
