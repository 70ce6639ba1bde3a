/*
 * Rating identifiers laid out as one contiguous range from 0 to 24. The first eighteen values
 * cover the TV_Y through TV_MA levels with their content suffixes, then the MPAA and Canadian
 * entries follow, and DVB closes the range.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    /**
     * @addtogroup CAPI_TV_BROADCASTING_SERVICE_RATING_MODULE
     * @{
     */
    /**
     * @brief Enumeration for rating data
     * @since_tizen 2.3
     */
    public enum ERatingData{
        /// <summary>
        /// Values 0 to 17 are grouped by level, with each level's _ALL entry first and its suffixed
        /// variants after it; for example TV_PG_ALL is 4, and V, S, L and D take 5 to 8.
        /// </summary>
        RATING_TV_Y_ALL             = 0,
        RATING_TV_Y7_ALL            = 1,
        RATING_TV_Y7_FV             = 2,
        RATING_TV_G_ALL             = 3,
        RATING_TV_PG_ALL            = 4,
        RATING_TV_PG_V              = 5,
        RATING_TV_PG_S              = 6,
        RATING_TV_PG_L              = 7,
        RATING_TV_PG_D              = 8,
        RATING_TV_14_ALL            = 9,
        RATING_TV_14_V              = 10,
        RATING_TV_14_S              = 11,
        RATING_TV_14_L              = 12,
        RATING_TV_14_D              = 13,
        RATING_TV_MA_ALL            = 14,
        RATING_TV_MA_V              = 15,
        RATING_TV_MA_S              = 16,
        RATING_TV_MA_L              = 17,

        RATING_TV_MPAA              = 18,
        RATING_TV_MPAA_NR           = 19,
        RATING_TV_CAN_ENG           = 20,
        RATING_TV_CAN_ENG_E         = 21,
        RATING_TV_CAN_FRE           = 22,
        RATING_TV_CAN_FRE_E         = 23,

        /// <summary>
        /// This is the highest value, 24; any number above it names no member.
        /// </summary>
        RATING_TV_DVB               = 24

    };
    /**
     * @}
     */
}
