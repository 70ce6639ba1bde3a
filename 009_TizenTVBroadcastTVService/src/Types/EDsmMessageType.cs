namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDsmMessageType
    {
        DSM_MSG_UNKNOWN = 0,
        DSM_MSG_ATTACH,
        DSM_MSG_LOAD,
        DSM_MSG_DIR_ENTRIES,
        DSM_MSG_STREAM_OPEN,
        DSM_MSG_STREAM_INFO,
        DSM_MSG_STREAM_TAP,
        DSM_MSG_EVENT_LIST,
        DSM_MSG_EVENT_OCCURED,
        DSM_MSG_EVENT_SUBS_FAIL,
        DSM_MSG_DSI_VERSION_CHANGED,
        DSM_MSG_OBJECT_NAME,
        DSM_MSG_OBJECT_CHANGED,
        DSM_MSG_MONITOR_DELETED,
        DSM_MSG_CACHED_LIST    // Used in MHP, list of cached objects also sent after attach

    }
}
