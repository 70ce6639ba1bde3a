using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EFSatEventGenreType
    {
        FSAT_ALL_PROGRAMS = 0,/* Hex:0x0, Decimal:0 */
        FSAT_MOVIE, /* Hex:0x1, Decimal:1 */
        FSAT_NEWS_AND_FACTUAL, /* Hex:0x2, Decimal:2 */
        FSAT_ENTERTAINMENT, /* Hex:0x3, Decimal:3 */
        FSAT_SPORT, /* Hex:0x4, Decimal:4 */
        FSAT_CHILDRENS, /* Hex:0x5, Decimal:5 */
        FSAT_EDUCATION, /* Hex:0x6, Decimal:6 */
        FSAT_LIFESTYLE, /* Hex:0x7, Decimal:7 */
        FSAT_DRAMA,     /* Hex:0x8, Decimal:8 */		
        FSAT_EVENT_GENRE_MAX
    }
}
