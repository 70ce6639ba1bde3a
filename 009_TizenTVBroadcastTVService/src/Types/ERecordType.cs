/*
 * Recording kinds numbered 0 to 4, with 0 used for an unknown kind.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ERecordType
    {
        RECORD_TYPE_UNKNOWN = 0,
        RECORD_TYPE_DIRECT = 1,
        RECORD_TYPE_RESERVED = 2,
        RECORD_TYPE_TIMESHIFT = 3,
        RECORD_TYPE_COMPOSITE = 4,
    };
}
