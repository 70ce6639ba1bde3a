/*
 * Translates between the broadcast enums used by the TV service: channel types, antenna modes,
 * scan modes, service modes, service profiles, satellite package ids and DVB or ISDB service
 * types. Each translation is a stateless static switch, and unmatched input falls to an UNKNOWN,
 * UNDEFINED or OTHER value. GetChannelTypes, GetServiceProfiles and GetServiceTypes build on these
 * lookups to append int codes for a TSTvMode to a caller's list. Of these, only GetChannelTypes
 * also queries the binder singleton, for the country code and the analog one-map flag.
 * TVSHMSinkAttr is a separate holder of tagged settings for a shared-memory sink, with a
 * fixed-size socket path buffer.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.API.Interface;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// Utility class for service. It is not only intended for internal usage, but also external usage for developer.
    /// </summary>
    public class ServiceUtility
    {
        /// <summary>
        /// ServiceUtility keeps no fields, and none of its static members need an instance.
        /// </summary>
        public ServiceUtility()
        {
        }

        /// <summary>
        /// Check for a digital channel type.
        /// </summary>
        /// <param name="chType">An EChannelType</param>
        /// <returns>True for a digital channel type, otherwise False.</returns>
        public static bool IsDigitalChannelType(EChannelType chType)
        {
            // Exactly three types yield true: DTV, CDTV and SDTV, the three
            // AntennaModeToDigitalChannelType produces for AIR, CABLE and SATELLITE. Any other
            // value yields false, including CHANNEL_TYPE_RADIO, ADTV1, ADTV3 and
            // CHANNEL_TYPE_UNKNOWN.
            return (chType == EChannelType.CHANNEL_TYPE_DTV ||
                    chType == EChannelType.CHANNEL_TYPE_CDTV ||
                    chType == EChannelType.CHANNEL_TYPE_SDTV);
        }

        /// <summary>
        /// Check for an analog channel type.
        /// </summary>
        /// <param name="chType">An EChannelType</param>
        /// <returns>True for an analog channel type, otherwise False.</returns>
        public static bool IsAnalogChannelType(EChannelType chType)
        {
            // Only ATV and CATV count as analog, matching what AntennaModeToAnalogChannelType
            // returns for AIR and CABLE. No satellite type is analog. Under these two checks no
            // type is both digital and analog, while RADIO or UNKNOWN is neither.
            return (chType == EChannelType.CHANNEL_TYPE_ATV ||
                    chType == EChannelType.CHANNEL_TYPE_CATV);
        }

        /// <summary>
        /// Converts a DVB service type to service type of upper concept.
        /// </summary>
        /// <param name="dvbService">An EDVBServiceType</param>
        /// <returns>An EServiceType</returns>
        public static EServiceType ServiceTypeFromDVBService(EDVBServiceType dvbService)
        {
            // The TV and radio groups here hold the same values GetServiceTypes lists for
            // SERVICE_TYPE_TV and SERVICE_TYPE_RADIO outside ISDB mode. Expanding a category there
            // and folding each entry back here therefore returns the same category. A DVB type
            // added to one switch and not the other breaks that agreement.
            switch (dvbService)
            {
                case EDVBServiceType.DVB_SERVICE_TYPE_TELEVISION:
                case EDVBServiceType.DVB_SERVICE_TYPE_ADV_SD:
                case EDVBServiceType.DVB_SERVICE_TYPE_ADV_HD:
                case EDVBServiceType.DVB_SERVICE_TYPE_3D_HD:
                case EDVBServiceType.DVB_SERVICE_TYPE_HEVC:
                case EDVBServiceType.DVB_SERVICE_TYPE_CN_SH_HDTV:
                case EDVBServiceType.DVB_SERVICE_TYPE_HD:
                case EDVBServiceType.DVB_SERVICE_TYPE_SKYD:
                case EDVBServiceType.DVB_SERVICE_TYPE_CN_BJ_NEWVISION:
                    // All nine television variants, whatever their resolution or codec, collapse
                    // to the single TV category.
                    return EServiceType.SERVICE_TYPE_TV;

                case EDVBServiceType.DVB_SERVICE_TYPE_RADIO:
                case EDVBServiceType.DVB_SERVICE_TYPE_DIGITURK_RADIO:
                case EDVBServiceType.DVB_SERVICE_TYPE_FM_RADIO:
                case EDVBServiceType.DVB_SERVICE_TYPE_CN_BJ_STOCK:
                    // These four DVB types, including DVB_SERVICE_TYPE_CN_BJ_STOCK, all collapse
                    // to SERVICE_TYPE_RADIO.
                    return EServiceType.SERVICE_TYPE_RADIO;

                // Everything else, such as data, teletext or DVB_SERVICE_TYPE_UNKNOWN, becomes
                // SERVICE_TYPE_OTHER instead of raising an error.
                default:
                    return EServiceType.SERVICE_TYPE_OTHER;
            }
        }

        /// <summary>
        /// Converts a ISDB service type to service type of upper concept.
        /// </summary>
        /// <param name="isdbService">An EISDBServiceType</param>
        /// <returns>An EServiceType</returns>
        public static EServiceType ServiceTypeFromISDBService(EISDBServiceType isdbService)
        {
            // This mirrors the DVB mapping for ISDB: three video kinds map to TV and three audio
            // kinds map to radio. These are the same sets GetServiceTypes emits for TV and RADIO
            // in ISDB mode.
            switch (isdbService)
            {
                case EISDBServiceType.ISDB_SERVICE_TYPE_SPECIAL_VIDEO:
                case EISDBServiceType.ISDB_SERVICE_TYPE_PROMOTION_VIDEO:
                case EISDBServiceType.ISDB_SERVICE_TYPE_DIGITAL_TV:
                    // Special, promotion and regular digital video all count as TV.
                    return EServiceType.SERVICE_TYPE_TV;

                case EISDBServiceType.ISDB_SERVICE_TYPE_SPECIAL_AUDIO:
                case EISDBServiceType.ISDB_SERVICE_TYPE_PROMOTION_AUDIO:
                case EISDBServiceType.ISDB_SERVICE_TYPE_DIGITAL_RADIO:
                    // The audio counterparts of the three video kinds count as radio.
                    return EServiceType.SERVICE_TYPE_RADIO;

                default:
                    // The data, PPV, engineering, promotion and unknown ISDB types all land here.
                    return EServiceType.SERVICE_TYPE_OTHER;
            }
        }

        /// <summary>
        /// Converts an EChannelType to an EAntennaMode.
        /// </summary>
        /// <param name="channelType">An EChannelType</param>
        /// <returns>An EAntennaMode</returns>
        private static EAntennaMode ChannelTypeToAntennaMode(EChannelType channelType)
        {
            // UNDEFINED is the result for any channel type the switch does not name, such as
            // CHANNEL_TYPE_RADIO or the ADTV types.
            EAntennaMode antennaMode = EAntennaMode.ANTENNA_MODE_UNDEFINED;

            switch (channelType)
            {
                // This is the inverse of AntennaModeToAnalogChannelType and
                // AntennaModeToDigitalChannelType. For example, CATV gives CABLE, and CABLE gives
                // back CATV or CDTV depending on which of the two lookups is called.
                case EChannelType.CHANNEL_TYPE_ATV:
                case EChannelType.CHANNEL_TYPE_DTV:
                    // Both terrestrial types share AIR: DTV and ATV each give ANTENNA_MODE_AIR.
                    antennaMode = EAntennaMode.ANTENNA_MODE_AIR;
                    break;

                case EChannelType.CHANNEL_TYPE_CATV:
                case EChannelType.CHANNEL_TYPE_CDTV:
                    // Both cable types share CABLE.
                    antennaMode = EAntennaMode.ANTENNA_MODE_CABLE;
                    break;

                // Only the digital satellite type exists, so SATELLITE has a single source here.
                case EChannelType.CHANNEL_TYPE_SDTV:
                    antennaMode = EAntennaMode.ANTENNA_MODE_SATELLITE;
                    break;
            }

            return antennaMode;
        }

        /// <summary>
        /// Converts an EScanMode to an EAntennaMode.
        /// </summary>
        /// <param name="scanMode">An EScanMode</param>
        /// <returns>An EAntennaMode</returns>
        public static EAntennaMode ScanModeToAntennaMode(EScanMode scanMode)
        {
            // UNDEFINED is returned for any scan mode outside the three groups below. A mode is
            // classified only by the medium it scans, whether it is digital, analog or
            // operator-specific.
            EAntennaMode antennaMode = EAntennaMode.ANTENNA_MODE_UNDEFINED;

            switch (scanMode)
            {
                // Plain, DVBNT and ISDBPAL air scans, digital or analog, all resolve to AIR. For
                // example, SCAN_MODE_DVBNT_AIR_ANALOG gives ANTENNA_MODE_AIR.
                case EScanMode.SCAN_MODE_AIR:
                case EScanMode.SCAN_MODE_AIR_DIGITAL:
                case EScanMode.SCAN_MODE_AIR_ANALOG:
                case EScanMode.SCAN_MODE_DVBNT_AIR_DIGITAL:
                case EScanMode.SCAN_MODE_DVBNT_AIR_ANALOG:
                case EScanMode.SCAN_MODE_ISDBPAL_AIR_DIGITAL:
                case EScanMode.SCAN_MODE_ISDBPAL_AIR_ANALOG:
                    antennaMode = EAntennaMode.ANTENNA_MODE_AIR;
                    break;

                // Cable scans follow the same pattern as air scans: plain, DVBNT and ISDBPAL,
                // digital or analog, all give CABLE.
                case EScanMode.SCAN_MODE_CABLE:
                case EScanMode.SCAN_MODE_CABLE_DIGITAL:
                case EScanMode.SCAN_MODE_CABLE_ANALOG:
                case EScanMode.SCAN_MODE_DVBNT_CABLE_DIGITAL:
                case EScanMode.SCAN_MODE_DVBNT_CABLE_ANALOG:
                case EScanMode.SCAN_MODE_ISDBPAL_CABLE_DIGITAL:
                case EScanMode.SCAN_MODE_ISDBPAL_CABLE_ANALOG:
                    antennaMode = EAntennaMode.ANTENNA_MODE_CABLE;
                    break;

                // Generic satellite scanning and every operator scan listed here resolve to
                // SATELLITE. Passing that result on to AntennaModeToAnalogChannelType yields
                // CHANNEL_TYPE_UNKNOWN.
                case EScanMode.SCAN_MODE_SATELLITE:
                case EScanMode.SCAN_MODE_FREESAT:
                case EScanMode.SCAN_MODE_TIVUSAT:
                case EScanMode.SCAN_MODE_CANALDIGITAL_SAT:
                case EScanMode.SCAN_MODE_CD_TVV_TELESAT:
                case EScanMode.SCAN_MODE_ASTRA_192E:
                case EScanMode.SCAN_MODE_DIGITAL_PLUS:
                case EScanMode.SCAN_MODE_NC_PLUS:
                case EScanMode.SCAN_MODE_DSMART:
                case EScanMode.SCAN_MODE_DIGITURK:
                case EScanMode.SCAN_MODE_AIRTEL:
                case EScanMode.SCAN_MODE_FRANSAT:
                case EScanMode.SCAN_MODE_FREEVIEWNZ_SAT:
                case EScanMode.SCAN_MODE_SKYLINK:
                case EScanMode.SCAN_MODE_HD_AUSTRIA:
                case EScanMode.SCAN_MODE_OTAU:
                case EScanMode.SCAN_MODE_MAGYARORSZAG:
                case EScanMode.SCAN_MODE_POLSAT:
                case EScanMode.SCAN_MODE_TRICOLOR:
                case EScanMode.SCAN_MODE_TELEKARTA:
                case EScanMode.SCAN_MODE_NTV_PLUS:
                case EScanMode.SCAN_MODE_DIGI:
                case EScanMode.SCAN_MODE_MTS_SAT:
                case EScanMode.SCAN_MODE_SUNDIRECT:
                    // No operator scan mode maps to AIR or CABLE. The returned antenna mode alone
                    // therefore can't tell which satellite operator was scanned.
                    antennaMode = EAntennaMode.ANTENNA_MODE_SATELLITE;
                    break;
            }

            return antennaMode;
        }

        /// <summary>
        /// Converts an EServiceMode value to an EServiceProfile value.
        /// </summary>
        /// <param name="serviceMode">An EServiceMode</param>
        /// <returns>An EServiceProfile</returns>
        public static EServiceProfile ServiceModeToServiceProfile(EServiceMode serviceMode)
        {
            // PROFILE_UNKNOWN is the result for any service mode the switch does not list. Each
            // listed mode maps one-to-one to the profile with the same suffix.
            // ServiceProfileToServiceMode lists exactly the same pairs in reverse, so a round trip
            // through both returns the starting value. A new mode must be added to both switches
            // to keep that.
            EServiceProfile serviceProfile = EServiceProfile.PROFILE_UNKNOWN;

            switch (serviceMode)
            {
                case EServiceMode.SERVICE_MODE_ATSC:
                    serviceProfile = EServiceProfile.PROFILE_ATSC;
                    break;

                case EServiceMode.SERVICE_MODE_DVB:
                    serviceProfile = EServiceProfile.PROFILE_DVB;
                    break;

                case EServiceMode.SERVICE_MODE_ISDB:
                    serviceProfile = EServiceProfile.PROFILE_ISDB;
                    break;

                case EServiceMode.SERVICE_MODE_FREESAT:
                    serviceProfile = EServiceProfile.PROFILE_FREESAT;
                    break;

                case EServiceMode.SERVICE_MODE_CANALDIGITAL_SAT:
                    serviceProfile = EServiceProfile.PROFILE_CANALDIGITAL_SAT;
                    break;

                case EServiceMode.SERVICE_MODE_TIVUSAT:
                    serviceProfile = EServiceProfile.PROFILE_TIVUSAT;
                    break;

                case EServiceMode.SERVICE_MODE_CD_TVV_TELESAT:
                    serviceProfile = EServiceProfile.PROFILE_CD_TVV_TELESAT;
                    break;

                case EServiceMode.SERVICE_MODE_ASTRA_192E:
                    serviceProfile = EServiceProfile.PROFILE_ASTRA_192E;
                    break;

                case EServiceMode.SERVICE_MODE_DIGITAL_PLUS:
                    serviceProfile = EServiceProfile.PROFILE_DIGITAL_PLUS;
                    break;

                case EServiceMode.SERVICE_MODE_DSMART:
                    serviceProfile = EServiceProfile.PROFILE_DSMART;
                    break;

                case EServiceMode.SERVICE_MODE_DIGITURK:
                    serviceProfile = EServiceProfile.PROFILE_DIGITURK;
                    break;

                case EServiceMode.SERVICE_MODE_FRANSAT:
                    serviceProfile = EServiceProfile.PROFILE_FRANSAT;
                    break;

                case EServiceMode.SERVICE_MODE_FREEVIEWNZ_SAT:
                    serviceProfile = EServiceProfile.PROFILE_FREEVIEWNZ_SAT;
                    break;

                case EServiceMode.SERVICE_MODE_NC_PLUS:
                    serviceProfile = EServiceProfile.PROFILE_NC_PLUS;
                    break;

                case EServiceMode.SERVICE_MODE_NNK:
                    serviceProfile = EServiceProfile.PROFILE_NNK;
                    break;

                case EServiceMode.SERVICE_MODE_SKYLINK:
                    serviceProfile = EServiceProfile.PROFILE_SKYLINK;
                    break;

                case EServiceMode.SERVICE_MODE_HD_AUSTRIA:
                    serviceProfile = EServiceProfile.PROFILE_HD_AUSTRIA;
                    break;

                case EServiceMode.SERVICE_MODE_MAGYARORSZAG:
                    serviceProfile = EServiceProfile.PROFILE_MAGYARORSZAG;
                    break;

                case EServiceMode.SERVICE_MODE_AIRTEL:
                    serviceProfile = EServiceProfile.PROFILE_AIRTEL;
                    break;

                // The CIOP and NAGSAM modes get profiles here. They have no package in
                // ServiceModeToSatellitePackageId, and IsPrivateSatelliteMode does not count them.
                case EServiceMode.SERVICE_MODE_CIOP1:
                    serviceProfile = EServiceProfile.PROFILE_CIOP1;
                    break;

                case EServiceMode.SERVICE_MODE_CIOP2:
                    serviceProfile = EServiceProfile.PROFILE_CIOP2;
                    break;

                case EServiceMode.SERVICE_MODE_NAGSAM_OP1:
                    serviceProfile = EServiceProfile.PROFILE_NAGSAM_OP1;
                    break;

                case EServiceMode.SERVICE_MODE_NAGSAM_OP2:
                    serviceProfile = EServiceProfile.PROFILE_NAGSAM_OP2;
                    break;

                case EServiceMode.SERVICE_MODE_NAGSAM_OP3:
                    serviceProfile = EServiceProfile.PROFILE_NAGSAM_OP3;
                    break;

                case EServiceMode.SERVICE_MODE_NAGSAM_OP4:
                    serviceProfile = EServiceProfile.PROFILE_NAGSAM_OP4;
                    break;

                // DVBNT also matters in GetChannelTypes. There, like ISDB, it suppresses the
                // digital channel type unless the antenna mode is ATV.
                case EServiceMode.SERVICE_MODE_DVBNT:
                    serviceProfile = EServiceProfile.PROFILE_DVBNT;
                    break;

                case EServiceMode.SERVICE_MODE_OTAU:
                    serviceProfile = EServiceProfile.PROFILE_OTAU;
                    break;

                case EServiceMode.SERVICE_MODE_POLSAT:
                    serviceProfile = EServiceProfile.PROFILE_POLSAT;
                    break;

                case EServiceMode.SERVICE_MODE_TRICOLOR:
                    serviceProfile = EServiceProfile.PROFILE_TRICOLOR;
                    break;

                case EServiceMode.SERVICE_MODE_TELEKARTA:
                    serviceProfile = EServiceProfile.PROFILE_TELEKARTA;
                    break;

                case EServiceMode.SERVICE_MODE_NTV_PLUS:
                    serviceProfile = EServiceProfile.PROFILE_NTV_PLUS;
                    break;

                case EServiceMode.SERVICE_MODE_SUNDIRECT:
                    serviceProfile = EServiceProfile.PROFILE_SUNDIRECT;
                    break;

                case EServiceMode.SERVICE_MODE_DIGI:
                    serviceProfile = EServiceProfile.PROFILE_DIGI;
                    break;

                case EServiceMode.SERVICE_MODE_MTS_SAT:
                    serviceProfile = EServiceProfile.PROFILE_MTS_SAT;
                    break;
            }

            return serviceProfile;
        }

        /// <summary>
        /// Convert service profile to service mode.
        /// </summary>
        /// <param name="serviceProfile">An EServiceProfile</param>
        /// <returns>An EServiceMode</returns>
        public static EServiceMode ServiceProfileToServiceMode(EServiceProfile serviceProfile)
        {
            // SERVICE_MODE_UNKNOWN is returned for PROFILE_UNKNOWN and for any profile not listed.
            // For example, PROFILE_TIVUSAT gives SERVICE_MODE_TIVUSAT, which
            // ServiceModeToServiceProfile turns back into PROFILE_TIVUSAT.
            EServiceMode serviceMode = EServiceMode.SERVICE_MODE_UNKNOWN;

            switch (serviceProfile)
            {
                case EServiceProfile.PROFILE_ATSC:
                    serviceMode = EServiceMode.SERVICE_MODE_ATSC;
                    break;
                case EServiceProfile.PROFILE_DVB:
                    serviceMode = EServiceMode.SERVICE_MODE_DVB;
                    break;
                case EServiceProfile.PROFILE_ISDB:
                    serviceMode = EServiceMode.SERVICE_MODE_ISDB;
                    break;
                case EServiceProfile.PROFILE_FREESAT:
                    serviceMode = EServiceMode.SERVICE_MODE_FREESAT;
                    break;
                case EServiceProfile.PROFILE_CANALDIGITAL_SAT:
                    serviceMode = EServiceMode.SERVICE_MODE_CANALDIGITAL_SAT;
                    break;
                case EServiceProfile.PROFILE_TIVUSAT:
                    serviceMode = EServiceMode.SERVICE_MODE_TIVUSAT;
                    break;
                case EServiceProfile.PROFILE_CD_TVV_TELESAT:
                    serviceMode = EServiceMode.SERVICE_MODE_CD_TVV_TELESAT;
                    break;
                case EServiceProfile.PROFILE_ASTRA_192E:
                    serviceMode = EServiceMode.SERVICE_MODE_ASTRA_192E;
                    break;
                case EServiceProfile.PROFILE_DIGITAL_PLUS:
                    serviceMode = EServiceMode.SERVICE_MODE_DIGITAL_PLUS;
                    break;
                case EServiceProfile.PROFILE_DSMART:
                    serviceMode = EServiceMode.SERVICE_MODE_DSMART;
                    break;
                case EServiceProfile.PROFILE_DIGITURK:
                    serviceMode = EServiceMode.SERVICE_MODE_DIGITURK;
                    break;
                case EServiceProfile.PROFILE_FRANSAT:
                    serviceMode = EServiceMode.SERVICE_MODE_FRANSAT;
                    break;
                case EServiceProfile.PROFILE_FREEVIEWNZ_SAT:
                    serviceMode = EServiceMode.SERVICE_MODE_FREEVIEWNZ_SAT;
                    break;
                case EServiceProfile.PROFILE_NC_PLUS:
                    serviceMode = EServiceMode.SERVICE_MODE_NC_PLUS;
                    break;
                case EServiceProfile.PROFILE_NNK:
                    serviceMode = EServiceMode.SERVICE_MODE_NNK;
                    break;
                case EServiceProfile.PROFILE_SKYLINK:
                    serviceMode = EServiceMode.SERVICE_MODE_SKYLINK;
                    break;
                case EServiceProfile.PROFILE_HD_AUSTRIA:
                    serviceMode = EServiceMode.SERVICE_MODE_HD_AUSTRIA;
                    break;
                case EServiceProfile.PROFILE_MAGYARORSZAG:
                    serviceMode = EServiceMode.SERVICE_MODE_MAGYARORSZAG;
                    break;
                case EServiceProfile.PROFILE_AIRTEL:
                    serviceMode = EServiceMode.SERVICE_MODE_AIRTEL;
                    break;
                case EServiceProfile.PROFILE_CIOP1:
                    serviceMode = EServiceMode.SERVICE_MODE_CIOP1;
                    break;
                case EServiceProfile.PROFILE_CIOP2:
                    serviceMode = EServiceMode.SERVICE_MODE_CIOP2;
                    break;
                case EServiceProfile.PROFILE_NAGSAM_OP1:
                    serviceMode = EServiceMode.SERVICE_MODE_NAGSAM_OP1;
                    break;
                case EServiceProfile.PROFILE_NAGSAM_OP2:
                    serviceMode = EServiceMode.SERVICE_MODE_NAGSAM_OP2;
                    break;
                case EServiceProfile.PROFILE_NAGSAM_OP3:
                    serviceMode = EServiceMode.SERVICE_MODE_NAGSAM_OP3;
                    break;
                case EServiceProfile.PROFILE_NAGSAM_OP4:
                    serviceMode = EServiceMode.SERVICE_MODE_NAGSAM_OP4;
                    break;
                case EServiceProfile.PROFILE_DVBNT:
                    serviceMode = EServiceMode.SERVICE_MODE_DVBNT;
                    break;
                case EServiceProfile.PROFILE_OTAU:
                    serviceMode = EServiceMode.SERVICE_MODE_OTAU;
                    break;
                case EServiceProfile.PROFILE_POLSAT:
                    serviceMode = EServiceMode.SERVICE_MODE_POLSAT;
                    break;
                case EServiceProfile.PROFILE_TRICOLOR:
                    serviceMode = EServiceMode.SERVICE_MODE_TRICOLOR;
                    break;
                case EServiceProfile.PROFILE_TELEKARTA:
                    serviceMode = EServiceMode.SERVICE_MODE_TELEKARTA;
                    break;
                case EServiceProfile.PROFILE_NTV_PLUS:
                    serviceMode = EServiceMode.SERVICE_MODE_NTV_PLUS;
                    break;
                case EServiceProfile.PROFILE_SUNDIRECT:
                    serviceMode = EServiceMode.SERVICE_MODE_SUNDIRECT;
                    break;
                case EServiceProfile.PROFILE_DIGI:
                    serviceMode = EServiceMode.SERVICE_MODE_DIGI;
                    break;
                case EServiceProfile.PROFILE_MTS_SAT:
                    serviceMode = EServiceMode.SERVICE_MODE_MTS_SAT;
                    break;
            }

            return serviceMode;
        }

        /// <summary>
        /// Convert an EAntennaMode to an EChannelType for digital channel type.
        /// </summary>
        /// <param name="antennaMode">An EAntennaMode</param>
        /// <returns>An EChannelType</returns>
        public static EChannelType AntennaModeToDigitalChannelType(EAntennaMode antennaMode)
        {
            // AIR, CABLE and SATELLITE each have a digital type. GetChannelTypes appends this
            // method's result without filtering, so an unnamed mode contributes
            // CHANNEL_TYPE_UNKNOWN there.
            switch (antennaMode)
            {
                case EAntennaMode.ANTENNA_MODE_AIR:
                    // For example, AIR gives DTV, and IsDigitalChannelType(DTV) is true.
                    return EChannelType.CHANNEL_TYPE_DTV;

                case EAntennaMode.ANTENNA_MODE_CABLE:
                    return EChannelType.CHANNEL_TYPE_CDTV;

                case EAntennaMode.ANTENNA_MODE_SATELLITE:
                    // Satellite has a digital type here but has no counterpart in
                    // AntennaModeToAnalogChannelType.
                    return EChannelType.CHANNEL_TYPE_SDTV;

                default:
                    // Any antenna mode not named above, such as ANTENNA_MODE_UNDEFINED, gives
                    // CHANNEL_TYPE_UNKNOWN.
                    return EChannelType.CHANNEL_TYPE_UNKNOWN;
            }
        }

        /// <summary>
        /// Convert an EAntennaMode to an EChannelType for analog channel type.
        /// </summary>
        /// <param name="antennaMode">An EAntennaMode</param>
        /// <returns>An EChannelType</returns>
        public static EChannelType AntennaModeToAnalogChannelType(EAntennaMode antennaMode)
        {
            // Only AIR and CABLE have analog types, and SATELLITE falls to the default.
            // GetChannelTypes skips this lookup entirely in satellite mode.
            switch (antennaMode)
            {
                case EAntennaMode.ANTENNA_MODE_AIR:
                    return EChannelType.CHANNEL_TYPE_ATV;

                case EAntennaMode.ANTENNA_MODE_CABLE:
                    return EChannelType.CHANNEL_TYPE_CATV;

                default:
                    return EChannelType.CHANNEL_TYPE_UNKNOWN;
            }
        }

        /// <summary>
        /// If playback, analysis, hybridTV or TV source type.
        /// </summary>
        /// <param name="source">An ESource</param>
        public static bool FlagSourceTypeUsingSI(ESource source)
        {
            // True for exactly five source types: PLAYBACK, ANALYSIS, HYBRID_TV, PLAYBACK_AV and
            // TV. Only equality tests are used, so any other ESource value, including one added
            // later, gives false until it is listed here.
            return (((source == ESource.SOURCE_TYPE_PLAYBACK) ||
                    (source == ESource.SOURCE_TYPE_ANALYSIS) ||
                    (source == ESource.SOURCE_TYPE_HYBRID_TV) ||
                    (source == ESource.SOURCE_TYPE_PLAYBACK_AV) ||
                    (source == ESource.SOURCE_TYPE_TV)));
        }

        /// <summary>
        /// Checks whether the target is a private satellite or not.
        /// </summary>
        /// <param name="tvMode">A TSTvMode</param>
        /// <returns>True for private satellite, otherwise False.</returns>
        public static bool IsPrivateSatelliteMode(TSTvMode tvMode)
        {
            // Only tvMode.serviceMode is examined, so a listed operator mode returns true whatever
            // the antenna mode is. The 24 modes listed are exactly those
            // ServiceModeToSatellitePackageId maps to a package other than PKG_UNKNOWN. A true
            // result here therefore means a known package id there.
            switch (tvMode.serviceMode)
            {
                case EServiceMode.SERVICE_MODE_FREESAT:
                case EServiceMode.SERVICE_MODE_CANALDIGITAL_SAT:
                case EServiceMode.SERVICE_MODE_TIVUSAT:
                case EServiceMode.SERVICE_MODE_CD_TVV_TELESAT:
                case EServiceMode.SERVICE_MODE_ASTRA_192E:
                case EServiceMode.SERVICE_MODE_DIGITAL_PLUS:
                case EServiceMode.SERVICE_MODE_DSMART:
                case EServiceMode.SERVICE_MODE_DIGITURK:
                case EServiceMode.SERVICE_MODE_FRANSAT:
                case EServiceMode.SERVICE_MODE_FREEVIEWNZ_SAT:
                case EServiceMode.SERVICE_MODE_NC_PLUS:
                case EServiceMode.SERVICE_MODE_NNK:
                case EServiceMode.SERVICE_MODE_SKYLINK:
                case EServiceMode.SERVICE_MODE_AIRTEL:
                case EServiceMode.SERVICE_MODE_HD_AUSTRIA:
                case EServiceMode.SERVICE_MODE_OTAU:
                case EServiceMode.SERVICE_MODE_MAGYARORSZAG:
                case EServiceMode.SERVICE_MODE_POLSAT:
                case EServiceMode.SERVICE_MODE_NTV_PLUS:
                case EServiceMode.SERVICE_MODE_TELEKARTA:
                case EServiceMode.SERVICE_MODE_TRICOLOR:
                case EServiceMode.SERVICE_MODE_SUNDIRECT:
                case EServiceMode.SERVICE_MODE_DIGI:
                case EServiceMode.SERVICE_MODE_MTS_SAT:
                    return true;
                default:
                    // ATSC, DVB, ISDB, DVBNT, CIOP1, CIOP2, the NAGSAM modes and
                    // SERVICE_MODE_UNKNOWN all return false.
                    return false;
            }
        }

        /// <summary>
        /// Convert a service mode to a satellite package Id.
        /// </summary>
        /// <param name="serviceMode">An EServiceMode</param>
        /// <returns>An ESatellitePackageId</returns>
        public static ESatellitePackageId ServiceModeToSatellitePackageId(EServiceMode serviceMode)
        {
            // PKG_UNKNOWN is returned for the standard modes and for any mode not listed. Several
            // package names differ from their mode: ASTRA_192E gives PKG_ASTRA_HD_PLUS,
            // CANALDIGITAL_SAT gives PKG_NORDICCANALDIGITAL, NC_PLUS gives PKG_CYFRA_PLUS, TIVUSAT
            // gives PKG_TIVU and CD_TVV_TELESAT gives PKG_CANALDIGITAAL_NETHERLANDS. The mapping
            // can't be derived from names.
            ESatellitePackageId packageId = ESatellitePackageId.PKG_UNKNOWN;

            switch (serviceMode)
            {
                case EServiceMode.SERVICE_MODE_FREESAT:
                    packageId = ESatellitePackageId.PKG_FREESAT;
                    break;

                case EServiceMode.SERVICE_MODE_ASTRA_192E:
                    packageId = ESatellitePackageId.PKG_ASTRA_HD_PLUS;
                    break;

                case EServiceMode.SERVICE_MODE_CANALDIGITAL_SAT:
                    packageId = ESatellitePackageId.PKG_NORDICCANALDIGITAL;
                    break;

                case EServiceMode.SERVICE_MODE_TIVUSAT:
                    packageId = ESatellitePackageId.PKG_TIVU;
                    break;

                case EServiceMode.SERVICE_MODE_DIGITAL_PLUS:
                    packageId = ESatellitePackageId.PKG_DIGITAL_PLUS;
                    break;

                case EServiceMode.SERVICE_MODE_NC_PLUS:
                    packageId = ESatellitePackageId.PKG_CYFRA_PLUS;
                    break;

                case EServiceMode.SERVICE_MODE_DIGITURK:
                    packageId = ESatellitePackageId.PKG_DIGITURK;
                    break;

                case EServiceMode.SERVICE_MODE_DSMART:
                    packageId = ESatellitePackageId.PKG_DSMART;
                    break;

                case EServiceMode.SERVICE_MODE_FRANSAT:
                    packageId = ESatellitePackageId.PKG_FRANSAT;
                    break;

                case EServiceMode.SERVICE_MODE_NNK:
                    packageId = ESatellitePackageId.PKG_NNK;
                    break;

                case EServiceMode.SERVICE_MODE_FREEVIEWNZ_SAT:
                    packageId = ESatellitePackageId.PKG_FREEVIEWNZ_SAT;
                    break;

                case EServiceMode.SERVICE_MODE_SKYLINK:
                    packageId = ESatellitePackageId.PKG_SKYLINK;
                    break;

                case EServiceMode.SERVICE_MODE_CD_TVV_TELESAT:
                    packageId = ESatellitePackageId.PKG_CANALDIGITAAL_NETHERLANDS;
                    break;

                case EServiceMode.SERVICE_MODE_HD_AUSTRIA:
                    packageId = ESatellitePackageId.PKG_HD_AUSTRIA;
                    break;

                case EServiceMode.SERVICE_MODE_MAGYARORSZAG:
                    packageId = ESatellitePackageId.PKG_MAGYARORSZAG;
                    break;

                case EServiceMode.SERVICE_MODE_OTAU:
                    packageId = ESatellitePackageId.PKG_OTAU;
                    break;

                case EServiceMode.SERVICE_MODE_AIRTEL:
                    packageId = ESatellitePackageId.PKG_AIRTEL;
                    break;

                case EServiceMode.SERVICE_MODE_POLSAT:
                    packageId = ESatellitePackageId.PKG_POLSAT;
                    break;

                case EServiceMode.SERVICE_MODE_TRICOLOR:
                    packageId = ESatellitePackageId.PKG_TRICOLOR;
                    break;

                case EServiceMode.SERVICE_MODE_TELEKARTA:
                    packageId = ESatellitePackageId.PKG_TELEKARTA;
                    break;

                case EServiceMode.SERVICE_MODE_NTV_PLUS:
                    packageId = ESatellitePackageId.PKG_NTV_PLUS;
                    break;

                case EServiceMode.SERVICE_MODE_SUNDIRECT:
                    packageId = ESatellitePackageId.PKG_SUNDIRECT;
                    break;

                case EServiceMode.SERVICE_MODE_DIGI:
                    packageId = ESatellitePackageId.PKG_DIGI;
                    break;

                case EServiceMode.SERVICE_MODE_MTS_SAT:
                    packageId = ESatellitePackageId.PKG_MTS_SAT;
                    break;
            }

            // PKG_UNKNOWN results for every mode IsPrivateSatelliteMode rejects.
            return packageId;
        }

        /// <summary>
        /// Get channel types for the given TV mode.
        /// </summary>
        /// <param name="tvMode">A TSTvMode</param>
        /// <param name="channelTypes">A List of int values</param>
        public static void GetChannelTypes(TSTvMode tvMode, List<int> channelTypes)
        {
            // CHANNEL_TYPE_RADIO is always added first, whatever the TV mode, so this method never
            // leaves the list without an entry. Entries are appended after whatever the caller's
            // list already holds; nothing is cleared or de-duplicated.
            channelTypes.Add((int)EChannelType.CHANNEL_TYPE_RADIO);

            // The digital type is skipped for the DVBNT and ISDB service modes unless the antenna
            // mode is ATV. Example: antennaMode SATELLITE with serviceMode DVB adds SDTV, then the
            // satellite check below ends the method, giving [RADIO, SDTV]. The same antenna with
            // ISDB gives only [RADIO].
            if ((tvMode.antennaMode == EAntennaMode.ANTENNA_MODE_ATV) ||
                (tvMode.serviceMode != EServiceMode.SERVICE_MODE_DVBNT && tvMode.serviceMode != EServiceMode.SERVICE_MODE_ISDB))
            {
                // The lookup's result is added as it is, so an antenna mode the lookup does not
                // name contributes CHANNEL_TYPE_UNKNOWN.
                channelTypes.Add((int)AntennaModeToDigitalChannelType(tvMode.antennaMode));
            }

            // Satellite mode has no analog type, so it skips both the analog entry and the binder
            // queries below.
            if (tvMode.antennaMode != EAntennaMode.ANTENNA_MODE_SATELLITE)
            {
                // The binder singleton is consulted only on this branch, and its two answers
                // decide whether an extra ADTV type is appended.
                IBinder immc = BinderBase.Instance();

                // A new TVSHandle is created just for this one query.
                ECountryCode countryCode = immc.CountryCode(new TVSHandle());

                Boolean bIsAnalogOneMap = immc.CheckAnalogOneMap();

                // This is added before the country check, so the analog type always precedes any
                // ADTV entry. Example: CABLE with DVB, outside Korea and without analog one-map,
                // gives [RADIO, CDTV, CATV].
                channelTypes.Add((int)AntennaModeToAnalogChannelType(tvMode.antennaMode));

                // Either a Korean country code or the analog one-map flag is enough to add one
                // more type.
                if ((countryCode == ECountryCode.COUNTRY_CODE_KOR) || (bIsAnalogOneMap == true))
                {
                    // ADTV3 is chosen only when the antenna mode is ATV, and ADTV1 for every other
                    // non-satellite mode. So CABLE with DVB and country KOR ends as [RADIO, CDTV,
                    // CATV, ADTV1].
                    channelTypes.Add((int)(tvMode.antennaMode != EAntennaMode.ANTENNA_MODE_ATV? EChannelType.CHANNEL_TYPE_ADTV1 : EChannelType.CHANNEL_TYPE_ADTV3));
                }

            }
        }

        /// <summary>
        /// Get service profiles for the given TV mode.
        /// </summary>
        /// <param name="tvMode">A TSTvMode</param>
        /// <param name="serviceProfiles">A List of int values</param>
        public static void GetServiceProfiles(TSTvMode tvMode, List<int> serviceProfiles)
        {
            // Exactly one entry is appended: the profile ServiceModeToServiceProfile gives for
            // tvMode.serviceMode. An unmapped mode appends PROFILE_UNKNOWN rather than nothing.
            serviceProfiles.Add((int)ServiceModeToServiceProfile(tvMode.serviceMode));
        }

        /// <summary>
        /// Get service types for the given TV mode and serviceCategory.
        /// </summary>
        /// <param name="tvMode">A TSTvMode</param>
        /// <param name="serviceCategory">An EServiceType</param>
        /// <param name="serviceTypes">A List of int values</param>
        public static void GetServiceTypes(TSTvMode tvMode, EServiceType serviceCategory, ref List<int> serviceTypes)
        {
            // Only SERVICE_MODE_ISDB switches to the ISDB code set; every other mode, including
            // DVBNT and ATSC, gets DVB service type codes. The list is passed by ref but is only
            // appended to, never replaced. A category other than TV, RADIO or OTHER adds nothing.
            if (tvMode.serviceMode != EServiceMode.SERVICE_MODE_ISDB)
            {
                switch (serviceCategory)
                {
                    // These nine codes are exactly the DVB types ServiceTypeFromDVBService classes
                    // as TV, so each one folds back to SERVICE_TYPE_TV.
                    case EServiceType.SERVICE_TYPE_TV:
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_TELEVISION);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_ADV_SD);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_ADV_HD);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_3D_HD);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_HEVC);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_CN_SH_HDTV);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_HD);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_SKYD);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_CN_BJ_NEWVISION);
                        break;

                    // These are the same four codes ServiceTypeFromDVBService maps to
                    // SERVICE_TYPE_RADIO.
                    case EServiceType.SERVICE_TYPE_RADIO:
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_RADIO);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_DIGITURK_RADIO);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_FM_RADIO);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_CN_BJ_STOCK);
                        break;

                    // The OTHER set also contains DVB_SERVICE_TYPE_ALL and
                    // DVB_SERVICE_TYPE_UNKNOWN, so a filter built from it includes those values as
                    // well.
                    case EServiceType.SERVICE_TYPE_OTHER:
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_ALL);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_DATA);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_SUB_TELETEXT);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_TELETEXT);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_SUBTITLING);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_VBI_DATA);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_EXTENDED_DATA);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_REAL_DATA);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_UNDEFINED_VP);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_UNDEFINED_AC);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_RCS_MAP);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_RCS_FLS);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_DVB_MHP);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_MPEG2_HD);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_AC_SD);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_AC_HD);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_ADV_3DTV);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_ADV_FHD);
                        // These five entries are plain integers with no enum name. They are
                        // appended between ADV_FHD and UNKNOWN.
                        serviceTypes.Add(30);
                        serviceTypes.Add(152);
                        serviceTypes.Add(153);
                        serviceTypes.Add(154);
                        serviceTypes.Add(155);
                        serviceTypes.Add((int)EDVBServiceType.DVB_SERVICE_TYPE_UNKNOWN);
                        break;
                }

            }
            else
            {
                // ISDB mode uses EISDBServiceType codes instead. Its TV and RADIO sets match the
                // three-value groups in ServiceTypeFromISDBService.
                switch (serviceCategory)
                {
                    case EServiceType.SERVICE_TYPE_TV:
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_DIGITAL_TV);
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_SPECIAL_VIDEO);
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_PROMOTION_VIDEO);
                        break;

                    case EServiceType.SERVICE_TYPE_RADIO:
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_DIGITAL_RADIO);
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_SPECIAL_AUDIO);
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_PROMOTION_AUDIO);
                        break;

                    // Like the DVB branch, the ISDB OTHER set ends with its UNKNOWN type.
                    case EServiceType.SERVICE_TYPE_OTHER:
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_DATA);
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_PPV_VIDEO);
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_PPV_MANAGEMENT_VIDEO);
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_PPV_AUDIO);
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_PPV_MANAGEMENT_AUDIO);
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_PPV_DATA);
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_PPV_MANAGEMENT_DATA);
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_ENGINEEING);
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_PROMOTION);
                        serviceTypes.Add((int)EISDBServiceType.ISDB_SERVICE_TYPE_UNKNOWN);
                        break;
                }

            }
        }
    }

    /// <summary>
    /// Contains the various parameters for creating a shared memory sink.
    /// The parameters of the sink are as follows.
    ///
    /// Example:
    ///  TVSHMSinkAttr attr = new TVSHMSinkAttr();
    ///
    ///  attr.shm_size = 65536;
    ///  attr.wait_for_connection = 1;
    ///  attr.async = 0;
    ///  attr.perms = 438; // 0666
    ///  attr.socket_path = "/tmp/tv_app_shared_video_location";
    /// </summary>
    /// @see TVShareVideo
    public class TVSHMSinkAttr
    {
        /// <summary>
        /// The maximum length of the socket path.
        /// </summary>
        /// <privlevel>public</privlevel>
        /// <privilege>http://tizen.org/privilege/tvshare</privilege>
        /// <since_tizen> 3.0 </since_tizen>
        private static int MAX_PATH = 256;

        /// <summary>
        /// Tag constant entries of TVSHMSinkAttr.
        /// </summary>
        /// <privlevel>public</privlevel>
        /// <privilege>http://tizen.org/privilege/tvshare</privilege>
        /// <since_tizen> 3.0 </since_tizen>
        public enum Tag
        {
            TAG_SOCKET_PATH,
            TAG_SHM_SIZE,
            TAG_WAIT_FOR_CONNECTION,
            TAG_ASYNC,
            TAG_PERMS
        };

        /// <summary>
        /// Each field carries the Tag entry that names it. The enum lists the socket path first,
        /// although that field is declared last.
        /// </summary>
        [TagAttribute(Tag.TAG_SHM_SIZE)]
        private Int32 shm_size;

        [TagAttribute(Tag.TAG_WAIT_FOR_CONNECTION)]
        private Int32 wait_for_connection;

        [TagAttribute(Tag.TAG_ASYNC)]
        private bool async;

        [TagAttribute(Tag.TAG_PERMS)]
        private UInt32 perms;

        /// <summary>
        /// This buffer is allocated at construction with MAX_PATH (256) elements. The Socket_path
        /// setter writes into this array rather than replacing it.
        /// </summary>
        [TagAttribute(Tag.TAG_SOCKET_PATH)]
        private SByte[] socket_path = new SByte[MAX_PATH];

        /// <summary>
        /// Every field keeps its default except socket_path, which already holds a zero-filled
        /// 256-element array.
        /// </summary>
        public TVSHMSinkAttr()
        {
        }

        ///
        /// <summary>
        /// Sets the socket path which to communicate with media server. (maximum length 256bytes)
        /// </summary>
        /// <privlevel>public</privlevel>
        /// <privilege>http://tizen.org/privilege/tvshare</privilege>
        /// <since_tizen> 3.0 </since_tizen>
        ///
        public SByte[] Socket_path
        {
            get
            {
                // This returns the internal array itself, so any change a caller makes to it
                // changes this object.
                return this.socket_path;
            }

            set
            {
                // The buffer is recreated at MAX_PATH elements only when it is null; otherwise the
                // existing array is reused.
                if (this.socket_path == null)
                {
                    this.socket_path = new SByte[TVSHMSinkAttr.MAX_PATH];
                }

                // Array.CopyTo copies value into the buffer starting at index 0, and throws if
                // value has more than 256 elements. A shorter value overwrites only as many
                // elements as it has, and later elements keep their earlier contents.
                value.CopyTo(this.socket_path, 0);
            }
        }

        /// <summary>
        /// Sets the the total size (maximum length 1048576bytes) of the SHM pipe.
        /// </summary>
        /// <privlevel>public</privlevel>
        /// <privilege>http://tizen.org/privilege/tvshare</privilege>
        /// <since_tizen> 3.0 </since_tizen>
        public Int32 Shm_size
        {
            get
            {
                return this.shm_size;
            }

            set
            {
                this.shm_size = value;
            }
        }

        /// <summary>
        /// Sets up the waiting function until connecting server
        /// </summary>
        /// <privlevel>public</privlevel>
        /// <privilege>http://tizen.org/privilege/tvshare</privilege>
        /// <since_tizen> 3.0 </since_tizen>
        public int Wait_for_connection
        {
            get
            {
                return this.wait_for_connection;
            }

            set
            {
                this.wait_for_connection = value;
            }
        }

        ///
        /// <summary>
        /// Sets up the activation of asynchronous type connection.
        /// </summary>
        /// <privlevel>public</privlevel>
        /// <privilege>http://tizen.org/privilege/tvshare</privilege>
        /// <since_tizen> 3.0 </since_tizen>
        ///
        public bool Async
        {
            get
            {
                return this.async;
            }

            set
            {
                this.async = value;
            }
        }

        /// <summary>
        /// Sets up the access rights for pipe.
        /// </summary>
        /// <privlevel>public</privlevel>
        /// <privilege>http://tizen.org/privilege/tvshare</privilege>
        /// <since_tizen> 3.0 </since_tizen>
        public uint Perms
        {
            get
            {
                return this.perms;
            }

            set
            {
                this.perms = value;
            }
        }
    }
}
