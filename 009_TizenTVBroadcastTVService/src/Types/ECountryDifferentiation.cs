/*
 * Lists the ways countries are told apart; COUNTRYDIFF_MAX is 3, the count of the real choices
 * before it.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ECountryDifferentiation
    {
        COUNTRYDIFF_USEONID = 0,
        COUNTRYDIFF_NETWORKCOLOR_A = 1,
        COUNTRYDIFF_NOTSUPPORT = 2,
        COUNTRYDIFF_MAX = 3
    }
}
