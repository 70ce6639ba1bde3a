namespace Tizen.TV.Broadcast.TVService.Types
{
    /**
     * @addtogroup CAPI_TV_BROADCASTING_SERVICE_SYSTEMINFO_MODULE
     * @{
     */
    /**
     * @brief Enumeration for Client Application's prefered ATV/AV resolution.
     * @since_tizen 2.4
     */
    public enum EPreferedResolution
    {
        PREFERED_RESOLUTION_OFF,        /**< This option shows ATV/AV video by native resolution of broadcasting input. This is the default resolution setting of Tizen TV. */
        PREFERED_RESOLUTION_1024_768,   /**< This option make ATV/AV software scaled and shows according to 1024 x 768 screen size. This options is intended to be used only for Web UI Client. */
        PREFERED_RESOLUTION_1280_768,   /**< This option make ATV/AV software scaled and shows according to 1280 x 768 screen size. This options is intended to be used only for Web UI Client. */
        PREFERED_RESOLUTION_1360_768,   /**< This option make ATV/AV software scaled and shows according to 1360 x 768 screen size. This options is intended to be used only for Web UI Client. */
        PREFERED_RESOLUTION_1366_768    /**< This option make ATV/AV software scaled and shows according to 1366 x 768 screen size. This options is intended to be used only for Web UI Client. */
    };
    /**
     * @}
     */
}
