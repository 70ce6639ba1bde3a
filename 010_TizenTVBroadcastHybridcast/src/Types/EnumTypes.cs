namespace Tizen.TV.Broadcast.Hybridcast.Types
{
    /// <summary>
    /// Video sources of TV.
    /// </summary>
    /// <remarks>
    /// You can use this type to specifies the input sources of TV.
    /// </remarks>
    public enum Source
    {
        /// <summary>
        /// type constant declaring undefined src
        /// </summary>
        Undefined = -1,
        /// <summary>
        /// Broadcast or air
        /// </summary>
        TV = 0,
        AV1 = 1,
        AV2 = 2,
        AV3 = 3,
        SVideo1 = 4,
        SVideo2 = 5,
        SVideo3 = 6,
        Comp1 = 7,
        Comp2 = 8,
        Comp3 = 9,
        PC1 = 10,
        PC2 = 11,
        PC3 = 12,
        HDMI1 = 13,
        HDMI2 = 14,
        HDMI3 = 15,
        HDMI4 = 16,
        Scart1 = 17,
        Scart2 = 18,
        Scart3 = 19,
        DVI1 = 20,
        DVI2 = 21,
        DVI3 = 22,
        DualViewDTV = 23,
        DualViewHDMI = 24,
        DualViewAV = 25,
        DualViewScart = 26,
        DualViewComp = 27,
        DualViewPC = 28,
        PlayBack = 29,
        Analysis = 30,
        HybridTV = 31,
        MagicInfo = 32,
        DisplayPort = 33,
        OPS = 34,
        HDBT = 35,
        PlayBackAV = 36
    }

    /// <summary>
    /// Receiving service mode.
    /// </summary>
    /// <remarks>
    /// You can use this type to specify the broadcasting service being received by TV.
    /// </remarks>
    public enum ServiceMode
    {
        Unknown = -1,
        ATSC = 0,
        DVB = 1,
        ISDB = 2,
        Freesat = 3,
        CanalDigitalSat = 4,
        TivuSat = 5,
        CdTvvSate = 6,
        Astra19E = 7,
        DigitalPlus = 8,
        DSmart = 9,
        Digiturk = 10,
        Fransat = 11,
        FreeviewNzSat = 12,
        NcPlus = 13,
        NNK = 14,
        Skylink = 15,
        Airtel = 16,
        HDAustria = 17,
        OtauTV = 18,
        CIOP1 = 19,
        CIOP2 = 20,
        DVBNT = 21,
        Magyarorszag = 22,
        /// <summary>
        /// type constant declaring number of service mode
        /// </summary>
        Max = 23
    }

    /// <summary>
    /// Defines available antenna modes of TV, for both DTV and ATV sources.
    /// </summary>
    /// <remarks>
    /// You can use this type of value to get the current antenna mode of TV,
    /// or to save the antenna mode to configure the TV tuner with a specific value.
    /// </remarks>
    public enum AntennaMode
    {
        Undefined = -1,
        /// <summary>
        /// Defines Air mode, through which you can receive
        /// Over The Air ( aerial ) digital broadcast service.
        /// </summary>
        Air = 0,
        /// <summary>
        /// Defines Cable mode, through which you can receive
        /// cable digital broadcast service.
        /// </summary>
        Cable = 1,
        /// <summary>
        /// Defines STB mode, through which you can receive
        /// satellite digital broadcast service.
        /// </summary>
        Satellite = 2,
        /// <summary>
        /// Defines maximum number of enumeration
        /// </summary>
        Max = 3
    }
}
