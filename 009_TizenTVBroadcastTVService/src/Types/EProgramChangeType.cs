/*
 * Kinds of program change, numbered 0 to 6 in declaration order from PROGRAM_CHANGE_STARTED to
 * PROGRAM_CHANGE_EPG_RAW_DATA.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EProgramChangeType
    {
        PROGRAM_CHANGE_STARTED,
        PROGRAM_CHANGE_STOPPED,
        PROGRAM_CHANGE_DATA_CHANGE,
        PROGRAM_CHANGE_NEW_FOUND,
        PROGRAM_CHANGE_NEW_SERIES_FOUND,
        PROGRAM_CHANGE_SUBSCRIBE_LIST,
        PROGRAM_CHANGE_EPG_RAW_DATA
    };

}
