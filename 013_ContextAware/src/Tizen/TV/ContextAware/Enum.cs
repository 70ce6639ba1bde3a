using System.Collections.Generic;

namespace Tizen.TV.ContextAware
{
    /// <summary>
    /// This enumeration indciates the Source type.
    /// </summary>
    public enum ContextAwareSrcType
    {
        /// <summary>
        /// Indicates the Source type is RF.
        /// </summary>
        SrcTypeRF = 0,
        /// <summary>
        /// Indicates the Source type is STB.
        /// </summary>
        SrcTypeSTB = 1,
        /// <summary>
        /// Indicates the Source type is All.
        /// </summary>
        SrcTypeAll = 2,
    }

    /// <summary>
    /// This enumeration indciates the Source Model type.
    /// </summary>
    public enum ContextAwareModelType
    {
        /// <summary>
        /// Indicates the Source type is MRU.
        /// </summary>
        ModelMru = 0,
        /// <summary>
        /// Indicates the Source type is MFU.
        /// </summary>
        ModelMfu = 1,
        /// <summary>
        /// Indicates the Source type is Smart.
        /// </summary>
        ModelSmart = 2
    }

    /// <summary>
    /// This enumeration indciates the Event type.
    /// </summary>
    public enum ContextAwareEventType
    {
        /// <summary>
        /// Indicates the Channel List Changed Event.
        /// </summary>
        ChannelListChanged = 0,
        /// <summary>
        /// Indicates the Channel Removed Event.
        /// </summary>
        ChannelRemoved = 1,
        /// <summary>
        /// Indicates the STB Channel Changed Event.
        /// </summary>
        STBChannelChanged = 2,
        /// <summary>
        /// Indicates the OCR Status Changed Event.
        /// </summary>
        OCRStatusChanged = 3
    }

    /// <summary>
    /// This enumeration indciates the Source Extenstion type.
    /// </summary>
    public enum ContextAwareSrcExtType
    {
        /// <summary>
        /// Indicates the Source Extenstion type is Air.
        /// </summary>
        SrcExtTypeAir = 0,
        /// <summary>
        /// Indicates the Source Extenstion type is Cable.
        /// </summary>
        SrcExtTypeCable = 1,
        /// <summary>
        /// Indicates the Source Extenstion type is Satellite.
        /// </summary>
        SrcExtTypeSatellite = 2,
        /// <summary>
        /// Indicates the Source Extenstion type is HDMI1.
        /// </summary>
        SrcExtTypeHdmi1 = 3,
        /// <summary>
        /// Indicates the Source Extenstion type is HDMI2.
        /// </summary>
        SrcExtTypeHdmi2 = 4,
        /// <summary>
        /// Indicates the Source Extenstion type is HDMI3.
        /// </summary>
        SrcExtTypeHdmi3 = 5,
        /// <summary>
        /// Indicates the Source Extenstion type is HDMI4.
        /// </summary>
        SrcExtTypeHdmi4 = 6
    }
}
