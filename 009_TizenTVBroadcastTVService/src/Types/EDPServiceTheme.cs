/*
 * Enumerates service themes; THEME_UNDEFINED is 0 and the next seven count up to 7, then numbering
 * jumps so THEME_NATIONAL is 11, THEME_WORLD 12 and THEME_EROTIC 13, leaving 8 to 10 unnamed.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDPServiceTheme
    {
        THEME_UNDEFINED = 0,
        THEME_SPORTS,
        THEME_NEWS,
        THEME_MUSIC,
        THEME_KIDS,
        THEME_MOVIE_SERIES,
        THEME_DOCUMENTARY,
        THEME_ENTERTAINMENT_LIFE,
        THEME_NATIONAL = 11,
        THEME_WORLD,
        THEME_EROTIC,
    }
}
