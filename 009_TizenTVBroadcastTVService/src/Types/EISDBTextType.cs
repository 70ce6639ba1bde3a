/*
 * Selects the ISDB text mode, caption (0) or superimpose (1); ISDB_TEXT_MODE_MAX is 2.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EISDBTextType
    {
        ISDB_TEXT_MODE_CAPTION = 0,
        ISDB_TEXT_MODE_SUPERIMPOSE,
        ISDB_TEXT_MODE_MAX
    }
}
