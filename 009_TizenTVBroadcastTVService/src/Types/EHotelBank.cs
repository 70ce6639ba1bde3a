/*
 * Numbers hotel banks 0 to 4; HOTEL_BANK_MAX is 5, the number of banks.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EHotelBank
    {
        HOTEL_BANK_1 = 0,
        HOTEL_BANK_2,
        HOTEL_BANK_3,
        HOTEL_BANK_4,
        HOTEL_BANK_5,

        HOTEL_BANK_MAX
    }
}
