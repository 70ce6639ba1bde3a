/*
 * Two outcomes: the current program was modified (0), or there was a change to a new program (1).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EProgramChanged
    {
        CURRENT_PROGRAM_MODIFIED,
        CHANGED_TO_NEW_PROGRAM,
    };
}
