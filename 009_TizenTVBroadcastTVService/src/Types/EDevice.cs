/*
 * Picks the inband (0) or OOB (1) device; DEVICE_MAX is 2, the count of devices.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDevice
    {
        DEVICE_INBAND = 0,
        DEVICE_OOB,

        DEVICE_MAX
    }
}
