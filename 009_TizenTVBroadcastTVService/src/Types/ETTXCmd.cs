using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines TVService TTX Commands
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ETTXCmd
    {
        TTX_COMMAND_ON = 0, /**< TTX Command ON */
        TTX_COMMAND_OFF, /**< TTX Command OFF */
        TTX_COMMAND_CHANGE_LANGUAGE = 2, /**< TTX Command Change language */
        TTX_COMMAND_REMOTE_KEY, /**< TTX Command Remote Key */
        TTX_COMMAND_IS_AVAILABLE, /**< TTX Command is available */
        TTX_COMMAND_COLORKEY_INDEX, /**< TTX Command Color Key Index */
        TTX_COMMAND_SET_TTXLIST_MODE, /**< TTX Command set TTX list mode */
        TTX_SUBTITLE_COMMAND_ON, /**< TTX Subtitle Command On */
        TTX_SUBTITLE_COMMAND_OFF, /**< TTX Subtitle Command Off */
    }
}
