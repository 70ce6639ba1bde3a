namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EEpgRawState
    {
        EPG_RAW_STATE_NEW = 0,
        EPG_RAW_STATE_TIMEOUT	= 0x01,	/* section change timeout */
        EPG_RAW_STATE_AVAIL 	= 0x02,	/* all sections were once collected */
        EPG_RAW_STATE_COMPLETE  = 0x04,	/* all sections collected and updated */
        EPG_RAW_STATE_INLINE    = 0x08,	/* current on-line monitoring */
        EPG_RAW_STATE_MONITOR 	= 0x10,	/* worker cycle */
    }
}
