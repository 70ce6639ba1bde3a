/*
 * Types hotel programs: HOTEL_PROGRAM_TYPE_MIN is -1 and the named types run 1 to 5, with no
 * member at 0.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EHotelProgramType
    {
        HOTEL_PROGRAM_TYPE_MIN = -1,
        HOTEL_PROGRAM_TYPE_NORMAL = 1,
        HOTEL_PROGRAM_TYPE_PROTECTED,
        HOTEL_PROGRAM_TYPE_INFO,
        HOTEL_PROGRAM_TYPE_RADIO,
        HOTEL_PROGRAM_TYPE_DELETE,

        /// <summary>
        /// Adds no new value: equals HOTEL_PROGRAM_TYPE_DELETE, 5.
        /// </summary>
        HOTEL_PROGRAM_TYPE_MAX = HOTEL_PROGRAM_TYPE_DELETE
    }
}
