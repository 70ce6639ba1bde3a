/*
 * Long text is 1 and short text is 0, even though long text is declared first.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ERatingTextMode
    {
        RATING_LONG_TEXT = 1,
        RATING_SHORT_TEXT = 0,
    };
}
