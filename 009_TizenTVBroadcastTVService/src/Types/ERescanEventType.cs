/*
 * Rescan causes as single-bit flags from 0x01 to 0x40 that can be OR-ed together; for example NIT
 * version with frequency list gives 0x11. RESCAN_NOTSUPPORT is 0 and sets no bit.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ERescanEventType
    {
        RESCAN_NOTSUPPORT                       = 0x00,
        RESCAN_NIT_VERSION                      = 0x01,
        RESCAN_CABLE_DELIVERY_SYSTEM_DESC       = 0x02,
        RESCAN_TERRESTRIAL_DELIVERY_SYSTEM_DESC = 0x04,
        RESCAN_SATELLITE_DELIVERY_SYSTEM_DESC   = 0x08,
        RESCAN_FREQUENCY_LIST_DESC              = 0x10,
        RESCAN_NIT_MUX_ADD                      = 0x20,
        RESCAN_NIT_MUX_ADD_REMOVE               = 0x40
    };
}
