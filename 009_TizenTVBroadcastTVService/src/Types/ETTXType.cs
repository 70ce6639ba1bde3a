using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService TTX Type
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ETTXType
    {
        TTX_TYPE_INVALID = 0, /**< TTX Type Invalid */
        TTX_INITIAL_PAGE = 0x01, /**< TTX Type Initial Page */
        TTX_SUBTITLE_PAGE, /**< TTX Type Subtitle Page */
        TTX_ADDITIONAL_INFO_PAGE, /**< TTX Type Additional Info Page */
        TTX_PROGRAMME_SCHEDULE_PAGE, /**< TTX Type Programme Schedule Page */
        TTX_SUBTITLE_HARD_OF_HEARING, /**< TTX Type Subtitle Hard Of Hearing */
    }
}
