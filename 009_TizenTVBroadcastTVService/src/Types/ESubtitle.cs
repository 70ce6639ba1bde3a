using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService Subtitle
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESubtitle
    {
        SBT_NORMAL = 0, /**< Subtitle Normal */
        SBT_NORMAL_4_3, /**< Subtitle Normal 4:3 */
        SBT_NORMAL_16_9, /**< Subtitle Normal 16:9 */
        SBT_NORMAL_224_1, /**< Subtitle Normal 2.24:1 */
        SBT_NORMAL_HD, /**< Subtitle Normal HD */
        SBT_HARD_OF_HEARING, /**< Subtitle hard of hearing */
        SBT_HARD_OF_HEARING_43, /**< Subtitle hard of hearing 4:3 */
        SBT_HARD_OF_HEARING_16_9, /**< Subtitle hard of hearing 16:9 */
        SBT_HARD_OF_HEARING_224_1, /**< Subtitle hard of hearing 2.24:1 */
        SBT_HARD_OF_HEARING_HD, /**< Subtitle hard of hearing HD */
        SBT_TYPE_MAX, /**< Subtitle Type MAX */
    }
}
