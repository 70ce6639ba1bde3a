/*
 * Lists hotel channel genres: HOTEL_GENRE_UNKNOWN is -1, HOTEL_GENRE_NONE is 0, and news through
 * hotel run 1 to 5.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EHotelGenre
    {
        HOTEL_GENRE_UNKNOWN = -1,
        HOTEL_GENRE_NONE = 0,
        HOTEL_GENRE_NEWS,
        HOTEL_GENRE_RADIO,
        HOTEL_GENRE_ENTERTAINMENT,
        HOTEL_GENRE_SPORT,
        HOTEL_GENRE_HOTEL
    }
}
