namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ESOSpecAnalogTag
    {
        SOSPEC_TAG_ANALOG_COUNTRY = 0x72,                   /**< [u8]Country */
        SOSPEC_TAG_ANALOG_COUNTRY_CODE = 0x73,              /**< [u16]Country Code */
        SOSPEC_TAG_ANALOG_MIN_ATV_AIR_CH_NUMBER = 0x74,     /**< [u16]Min ATV Air Channel */
        SOSPEC_TAG_ANALOG_MAX_ATV_AIR_CH_NUMBER = 0x75,     /**< [u16]Max ATV Air Channel */
        SOSPEC_TAG_ANALOG_MIN_ATV_CABLE_CH_NUMBER = 0x76,   /**< [u16]Min ATV Cable Channel */
        SOSPEC_TAG_ANALOG_MAX_ATV_CABLE_CH_NUMBER = 0x77,   /**< [u16]Max ATV Cable Channel */
        SOSPEC_TAG_ANALOG_SECAM_MODE = 0x78,                /**< [u8]SECAM Mode */
        SOSPEC_TAG_ANALOG_DEFAULT_SOUND_SYSTEM = 0x79,      /**< [u8]Default ATV Sound System */
        SOSPEC_TAG_ANALOG_DEFAULT_COLOR_SYSTEM = 0x7A,      /**< [u8]Default ATV Color System */
        SOSPEC_TAG_ANALOG_ATM = 0x7B,                       /**< [u8]Back Light Max Value */
        SOSPEC_TAG_ANALOG_ONE_MAP = 0x7F                    /**< [u8]One Map config value, UK, OZ, NZ */
    };
}
