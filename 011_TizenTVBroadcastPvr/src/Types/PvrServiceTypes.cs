using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.Broadcast.Pvr.Types
{
    /// <summary>
    /// Pvr client result
    /// </summary>
    public enum PsClientResult
    {
        /// <summary>
        /// Call method success
        /// </summary>
        CallMethodSuccess = 0,

        /// <summary>
        /// Client initialize success
        /// </summary>
        ClientInitSuccess = 1,

        /// <summary>
        /// Client initialize failed
        /// </summary>
        ClientInitFailed = -1,

        /// <summary>
        /// Call method failed
        /// </summary>
        CallMethodFailed = -2,

        /// <summary>
        /// Client proxy null
        /// </summary>
        ClientProxyNull = -3,

        /// <summary>
        /// Factory error
        /// </summary>
        FactoryError = -4,
    }

    /// <summary>
    /// Pvr result
    /// </summary>
    public enum PsResult : uint
    {
        /// <summary>
        /// Result None
        /// </summary>
        None = 0,

        /// <summary>
        /// Successful
        /// </summary>
        OK = 0,

        /// <summary>
        /// Error
        /// </summary>
        Err,

        /// <summary>
        /// Transaction busy
        /// </summary>
        TransactionBusy,

        /// <summary>
        /// Invalid handle
        /// </summary>
        InvalidHandle,

        /// <summary>
        /// Invalid parameter
        /// </summary>
        InvalidParameter,

        /// <summary>
        /// Timeout
        /// </summary>
        Timeout,

        /// <summary>
        /// Wrong sequence
        /// </summary>
        WrongSequence,

        /// <summary>
        /// Tvs Api failure
        /// </summary>
        TvsApiFailure,

        /// <summary>
        /// Not enough space to record
        /// </summary>
        NotEnoughSpace,

        /// <summary>
        /// Invalid service id
        /// </summary>
        InvalidServiceId,

        /// <summary>
        /// Channel locked.
        /// </summary>
        ChannelLocked,

        /// <summary>
        /// Not enough recorder set ( should be a dual recorder)
        /// </summary>
        NotEnoughRecorder,

        /// <summary>
        /// Not enough player for playback
        /// </summary>
        NotEnoughPlayer,

        /// <summary>
        /// Not enough player for edit
        /// </summary>
        NotEnoughEditor,

        /// <summary>
        /// File not exist (playback)
        /// </summary>
        FileNotExist,

        /// <summary>
        /// Update database failed
        /// </summary>
        UpdateDatabaseFailed,

        /// <summary>
        /// Connect wth media server failed
        /// </summary>
        ConnectMediaFailed,

        /// <summary>
        /// Invalid request
        /// </summary>
        InvalidRequest,

        /// <summary>
        /// Data Not Available
        /// </summary>
        NotDataAvailable,

        /// <summary>
        /// Device error
        /// </summary>
        DeviceErr = 100,

        /// <summary>
        /// No device
        /// </summary>
        NoDevice,

        /// <summary>
        /// No signal
        /// </summary>
        NoSignal,

        /// <summary>
        /// Low priority
        /// </summary>
        lowPriority,

        /// <summary>
        /// Time Not Set
        /// </summary>
        TimeNotSet,

        /// <summary>
        /// Now format device
        /// </summary>
        NowFormating = 150,

        /// <summary>
        /// Now fsck device
        /// </summary>
        NowFsck,

        /// <summary>
        /// Now OTN device
        /// </summary>
        NowOTN,

        /// <summary>
        /// Now delete device
        /// </summary>
        NowDelete,

        /// <summary>
        /// Now Performance testing device
        /// </summary>
        NowPfTesting,

        /// <summary>
        /// Device not formatted by Tizen recording
        /// </summary>
        DeviceNotFormatted,

        /// <summary>
        /// Device no performance result
        /// </summary>
        DeviceNoPfResult,

        /// <summary>
        /// Information Disk Format
        /// </summary>
        InfoDiskFormat,

        /// <summary>
        /// Information Disk Pf Test
        /// </summary>
        InfoDiskPfTest,

        /// <summary>
        /// Information No Disk
        /// </summary>
        InfoNoDisk,

        /// <summary>
        /// Information Less Space
        /// </summary>
        InfoLessSpace,

        /// <summary>
        /// Information Need Delete File
        /// </summary>
        InfoNeedDeleteFile,

        /// <summary>
        /// Information Simulcast
        /// </summary>
        InfoSimulcast,

        /// <summary>
        /// Invalid source
        /// </summary>
        InvalidSource = 200,

        /// <summary>
        /// Invalid application
        /// </summary>
        InvalidApp,

        /// <summary>
        /// Invalid service
        /// </summary>
        InvalidService,

        /// <summary>
        /// Demo mode
        /// </summary>
        DemoMode = 250,

        /// <summary>
        /// Information Data Not Set
        /// </summary>
        InfoDataNotSet,

        /// <summary>
        /// Dual view mode
        /// </summary>
        DualViewMode,

        /// <summary>
        /// Child Lock
        /// </summary>
        ChildLock,

        /// <summary>
        /// Parental Lock
        /// </summary>
        ParentalLock,

        /// <summary>
        /// Data service
        /// </summary>
        DataService,

        /// <summary>
        /// Scrambled
        /// </summary>
        Scrambled,

        /// <summary>
        /// Copyright
        /// </summary>
        Copyright,

        /// <summary>
        /// Channel analog
        /// </summary>
        ChannelAnalog,

        /// <summary>
        ///  Audio only
        /// </summary>
        AudioOnly,

        /// <summary>
        /// Service not available
        /// </summary>
        ServiceNotAvailable,

        /// <summary>
        /// Virtual channel record
        /// </summary>
        VirtualChannelRecord,

        /// <summary>
        /// Stop Record min
        /// </summary>
        StopRecordMin = 400,

        /// <summary>
        /// Stop by change channel
        /// </summary>
        StopTsChangeChannel,

        /// <summary>
        /// Stop by enter external video input
        /// </summary>
        StopTsEnterExternalSource,

        /// <summary>
        /// Stop by system error
        /// </summary>
        StopRecordSystemErr,

        /// <summary>
        /// Stop record due to no data
        /// </summary>
        StopRecordSystemNoData,

        /// <summary>
        /// Stop record LoopBack mode
        /// </summary>
        StopRecordStreamLoopBack,

        /// <summary>
        /// Stop record max
        /// </summary>
        StopRecordMax = 450,

        /// <summary>
        /// To record copyright broadcasting,you have to get cam module accept.
        /// </summary>
        NotRecordCopyrightBroadcasting = 451,

        /// <summary>
        /// Max
        /// </summary>
        Max = 452
    }

    /// <summary>
    /// Pvr file sys type
    /// </summary>
    public enum PsFsType
    {
        /// <summary>
        /// Pvr none file sys
        /// </summary>
        None = -1,

        /// <summary>
        /// Pvr VFAT(FAT32)
        /// </summary>
        VFAT = 0,

        /// <summary>
        /// Pvr EXFAT
        /// </summary>
        EXFAT = 1,

        /// <summary>
        /// Pvr EXT4
        /// </summary>
        EXT4 = 2,

        /// <summary>
        /// Pvr NTFS
        /// </summary>
        NTFS = 3,

        /// <summary>
        /// Pvr EXT3
        /// </summary>
        EXT3 = 4,

        /// <summary>
        /// Pvr XFS
        /// </summary>
        XFS = 5,

        /// <summary>
        /// Pvr Max file sys.
        /// </summary>
        MAX = 99
    }

    /// <summary>
    /// Pvr device type
    /// </summary>
    public enum PsDevType : uint
    {
        /// <summary>
        /// Device none
        /// </summary>
        None = 0,

        /// <summary>
        /// USB device
        /// </summary>
        USB = 1,

        /// <summary>
        /// HDD device
        /// </summary>
        HDD = 2,

        /// <summary>
        /// Picture transfer protocol
        /// </summary>
        PTP = 3,

        /// <summary>
        /// Digital living network alliance
        /// </summary>
        DLNA = 4,

        /// <summary>
        /// Flash device
        /// </summary>
        Flash = 5,

        /// <summary>
        /// Media Transfer Protocol
        /// </summary>
        MTP = 6,

        /// <summary>
        /// ODD device
        /// </summary>
        ODD = 7,

        /// <summary>
        /// ODD CDDA device
        /// </summary>
        ODDCDDA = 8,

        /// <summary>
        /// ODD VCD device
        /// </summary>
        ODDVCD = 9,

        /// <summary>
        /// ODD DVD Video device
        /// </summary>
        ODDDVDVideo = 10,

        /// <summary>
        /// ODD BDR Video device
        /// </summary>
        ODDBDRom = 11,

        /// <summary>
        /// ODD DVD Video device
        /// </summary>
        ODDBDRe = 12,

        /// <summary>
        /// ODD Data device
        /// </summary>
        ODDData = 13,

        /// <summary>
        /// Ipod device
        /// </summary>
        Ipod = 14,

        /// <summary>
        /// MOIP device
        /// </summary>
        Moip = 15,

        /// <summary>
        /// Sconnect device
        /// </summary>
        Sconnect = 16,

        /// <summary>
        /// SNS_PICASE device
        /// </summary>
        SnsPicasa = 101,

        /// <summary>
        /// Sns Facebook device
        /// </summary>
        SnsFacebook = 102,

        /// <summary>
        /// SNS CLOUD STORAGE device
        /// </summary>
        SnsCloudsStorage = 103,

        /// <summary>
        /// SNS NDrive device
        /// </summary>
        SnsNDrive = 104,

        /// <summary>
        /// SNS FAMILY_STORY device
        /// </summary>
        SnsFamilyStory = 105,

        /// <summary>
        /// SNS Flicker device
        /// </summary>
        SnsFlicker = 106,

        /// <summary>
        /// SNS Family hub device
        /// </summary>
        SnsFamilyHub = 107,

        /// <summary>
        /// Device Max
        /// </summary>
        Max = 108
    }

    /// <summary>
    /// Pvr play skip type
    /// </summary>
    public enum PsPlaySkipType : uint
    {
        /// <summary>
        /// Start from combining position
        /// </summary>
        AbsPos = 0,

        /// <summary>
        /// Start from current position that is offset value from current position.
        /// </summary>
        OffsetPos = 1
    }

    /// <summary>
    /// Pvr play forward type
    /// </summary>
    public enum PsPlayForwardType : uint
    {
        /// <summary>
        /// Forward none
        /// </summary>
        ForwardNone = 0,

        /// <summary>
        /// Forward 1 X
        /// </summary>
        Forward1X = 1,

        /// <summary>
        /// Forward 2 X
        /// </summary>
        Forward2X = 2,

        /// <summary>
        /// Forward 3 X
        /// </summary>
        Forward3X = 3,

        /// <summary>
        /// Forward 4 X
        /// </summary>
        Forward4X = 4,

        /// <summary>
        /// Forward 5 X
        /// </summary>
        Forward5X = 5,

        /// <summary>
        /// Forward 6 X
        /// </summary>
        Forward6X = 6,

        /// <summary>
        /// Forward 7 X
        /// </summary>
        Forward7X = 7,

        /// <summary>
        /// Forward 1/2 X
        /// </summary>
        Forward1Underline2X = 8,

        /// <summary>
        /// Forward 1/4 X
        /// </summary>
        Forward1Underline4X = 9,

        /// <summary>
        /// Forward 1/8 X
        /// </summary>
        Forward1Underline8X = 10,

        /// <summary>
        /// Forward Max
        /// </summary>
        ForwardMax
    }

    /// <summary>
    /// Pvr rewind forward type
    /// </summary>
    public enum PsPlayRewindType : uint
    {
        /// <summary>
        /// Rewind none
        /// </summary>
        RewindNone = 12,

        /// <summary>
        /// Rewind 1 X
        /// </summary>
        Rewind1X = 13,

        /// <summary>
        /// Rewind 2 X
        /// </summary>
        Rewind2X = 14,

        /// <summary>
        /// Rewind 3 X
        /// </summary>
        Rewind3X = 15,

        /// <summary>
        /// Rewind 4 X
        /// </summary>
        Rewind4X = 16,

        /// <summary>
        /// Rewind 5 X
        /// </summary>
        Rewind5X = 17,

        /// <summary>
        /// Rewind 6 X
        /// </summary>
        Rewind6X = 18,

        /// <summary>
        /// Rewind 7 X
        /// </summary>
        Rewind7X = 19,

        /// <summary>
        /// Rewind 1/2 X
        /// </summary>
        Rewind1Underline2X = 20,

        /// <summary>
        /// Rewind 1/4 X
        /// </summary>
        Rewind1Underline4X = 21,

        /// <summary>
        /// Rewind 1/8 X
        /// </summary>
        Rewind1Underline8X = 22,

        /// <summary>
        /// Rewind Max
        /// </summary>
        RewindMax
    }

    /// <summary>
    /// @brief Pvr record type
    /// </summary>
    public enum PsRecordType
    {
        /// <summary>
        /// Pvr record none type
        /// </summary>
        None = -1,

        /// <summary>
        /// Normal record
        /// </summary>
        Normal,

        /// <summary>
        /// Time shift record type play
        /// </summary>
        TimeShiftPlay,

        /// <summary>
        /// Time shift record type pause
        /// </summary>
        TimeShiftPause,

        /// <summary>
        ///  Timer record
        /// </summary>
        Timer,

        /// <summary>
        /// Segment record
        /// </summary>
        Segment,

        /// <summary>
        /// Composite record
        /// </summary>
        Composite,
    }

    /// <summary>
    /// @brief Pvr csd info type
    /// </summary>
    public enum PsPvrInfoType : uint
    {
        /// <summary>
        /// No CICAM info
        /// </summary>
        NoCicamInfo = 0,

        /// <summary>
        /// Play count
        /// </summary>
        PlayCount,

        /// <summary>
        /// Not valid
        /// </summary>
        NotValid,

        /// <summary>
        /// Not verified
        /// </summary>
        NotVerified,

        /// <summary>
        /// CICAM not inserted
        /// </summary>
        CicamNotInserted
    }

    /// <summary>
    /// @brief Pvr thumb type
    /// </summary>
    public enum PsPvrThumbType : uint
    {
        /// <summary>
        /// Ok
        /// </summary>
        Ok = 0,

        /// <summary>
        /// Due to the partial retention.
        /// </summary>
        PartialRetention,

        /// <summary>
        ///  Invalid file.
        /// </summary>
        Invalid
    }

    /// <summary>
    /// Pvr device info for file sys and capacity
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PsDeviceInfo
    {
        /// <summary>
        /// Device Type
        /// </summary>
        public PsDevType deviceType;

        /// <summary>
        /// file format
        /// </summary>
        public PsFsType fileFormat;

        /// <summary>
        /// Device Name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string deviceName;

        /// <summary>
        /// product name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string productName;

        /// <summary>
        /// Mount Path on which this device is mounted.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string mntPath;

        /// <summary>
        /// Total Disk Space(Byte)
        /// </summary>
        public Int64 totalDisk;

        /// <summary>
        /// Disk Space Avaliable(Byte)
        /// </summary>
        public Int64 availableDisk;
    };

    /// <summary>
    /// Pvr Expired Content
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PsExpiredContentSection
    {
        /// <summary>
        /// Start time.
        /// </summary>
        public Int32 startTime;

        /// <summary>
        /// End time.
        /// </summary>
        public Int32 endTime;
    };
}
