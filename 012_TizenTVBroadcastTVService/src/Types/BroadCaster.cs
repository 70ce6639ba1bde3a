/*
 * Enumerates cable and satellite operators, with None, Min and Max marking the ends of the range.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum BroadCaster
    {
        Unknown = -1,
        None = 0,
        /// <summary>
        /// Min and TDC share the value 1, so Min names the first real operator; converting 1 back
        /// to a name may yield either one.
        /// </summary>
        Min = 1,
        TDC = 1,
        /// <summary>
        /// Members from here on have no explicit value and count up by one from TDC, so inserting,
        /// removing or reordering any member shifts every later value.
        /// </summary>
        TeliaStofa,
        ComHem,
        Ziggo,
        CanalDigital,
        Get,
        UPC,
        GeneralCable,
        Meidaset,
        Numericable,
        Smartcity,
        Telenet,
        Blizoo,
        Other,

        /// <summary>
        /// Satellite operators continue the same numbering straight after Other, with no gap.
        /// </summary>
        SatelliteTivu,
        SatelliteCanalDigital,
        SatelliteFreeSat,
        SatelliteCDTVV,
        SatelliteAstraHDPlus,
        SatelliteDigitalPlus,
        SatelliteCyfraPlus,
        SatelliteDSMART,
        SatelliteDigiTurk,
        SatelliteSkyD,
        SatelliteFransat,
        SatelliteFreeviewNZ,
        SatelliteNNK,
        SatelliteORF,
        SatelliteSkylink,
        SatelliteAirtel,
        SatelliteHDAustria,
        SatelliteOTAU,
        RCS,
        SatelliteMAGYARORSZAG,
        VietnamVTVCab,
        VietnamHTVC,
        VietnamSCTV,
        SatellitePolsat,
        SatelliteTricolor,
        SatelliteTelekarta,
        SatelliteNTVPluS,
        MTSCable,
        SatelliteSundirect,
        Rostelecom,
        Voo,
        SatelliteDigi,
        Akado,
        SatelliteMTS,
        /// <summary>
        /// Max is one more than SatelliteMTS, the last operator, so it serves as an exclusive upper
        /// bound.
        /// </summary>
        Max
    };
}
