/*
 * Selectors for the first, previous, next and last program, numbered 0 to 3.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EProgramIndicator
    {
        FIRST_PROGRAM = 0,
        PREVIOUS_PROGRAM,
        NEXT_PROGRAM,
        LAST_PROGRAM
    };
}
