/*
 * Picks a game mode: theater (0), 3D (1) or normal (2).
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EGameMode
    {
        GAME_MODE_THEATER = 0,
        GAME_MODE_3D,
        GAME_MODE_NORMAL
    }
}
