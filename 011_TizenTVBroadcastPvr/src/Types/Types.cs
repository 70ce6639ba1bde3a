using System;
using System.Runtime.InteropServices;

namespace Tizen.TV.Broadcast.Pvr.Types
{
    /// <summary>
    /// Supported PVR signal types.
    /// </summary>
    /// <since_tizen> 4 </since_tizen>
    public enum PsSignalType : uint
    {
        None = 0,

        /// <summary> Recording status changed.</summary>
        /// <since_tizen> 4 </since_tizen>
        RecordStateChange = 1,

        /// <summary> Recording status error.</summary>
        /// <since_tizen> 4 </since_tizen>
        RecordError = 2,

        /// <summary> Play status changed.</summary>
        /// <since_tizen> 4 </since_tizen>
        PlayStateChange = 3,

        /// <summary> Play status error.</summary>
        /// <since_tizen> 4 </since_tizen>
        PlayError = 4,

        /// <summary> Recording type changed.</summary>
        /// <since_tizen> 4 </since_tizen>
        RecordTypeChange = 5,

        /// <summary> SAS data changed.</summary>
        /// <since_tizen> 4 </since_tizen>
        SasDataChange = 6,

        /// <summary> Pre-recording started.</summary>
        /// <since_tizen> 4 </since_tizen>
        NotifyPreRecordStart = 7,

        /// <summary> Pre-recording for CA started.</summary>
        /// <since_tizen> 4 </since_tizen>
        NotifyPreRecordStartCa = 8,

        /// <summary> Recording done.</summary>
        /// <since_tizen> 4 </since_tizen>
        NotifyRecordDone = 9,

        /// <summary> Pre-play started.</summary>
        /// <since_tizen> 4 </since_tizen>
        NotifyPrePlayStart = 10,

        /// <summary> Play done.</summary>
        /// <since_tizen> 4 </since_tizen>
        NotifyPlayDone = 11,

        /// <summary> Pre-thumbnail started.</summary>
        /// <since_tizen> 4 </since_tizen>
        NotifyPreThumbStart = 12,

        /// <summary> Thumbnail generation done.</summary>
        /// <since_tizen> 4 </since_tizen>
        ThumbDone = 13,

        /// <summary> Thumbnail generation error.</summary>
        /// <since_tizen> 4 </since_tizen>
        ThumbError = 14,

        /// <summary> Trick mode started</summary>
        /// <since_tizen> 4 </since_tizen>
        NotifyTrickmodeStart = 15,

        /// <summary> Skip mode started</summary>
        /// <since_tizen> 4 </since_tizen>
        NotifySkipStart = 16,

        /// <summary> Recording is ready to be started</summary>
        /// <since_tizen> 4 </since_tizen>
        NotifyDemuxReadyForRecordStart = 17,

        Max

    }

    /// <summary>
    /// Supported PVR signal switch types.
    /// </summary>
    /// <since_tizen> 4 </since_tizen>
    public enum PsSwitchType : uint
    {
        /// <summary> Switch to the beginning of the current program.</summary>
        /// <since_tizen> 4 </since_tizen>
        Beginning,

        /// <summary> Switch to the current program searched by EPG.</summary>
        /// <since_tizen> 4 </since_tizen>
        CurrentProgram,

        Max
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void PsSignalCb(PsSignal psSignal, IntPtr userData);

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PsSignal
    {
        public PsSignalType signalType;
        public int result;
        public int handle;
        public ulong serviceId;
        public int profileType;
        public int screenId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string uri;
        public PsSignalDataType data;

        [StructLayout(LayoutKind.Explicit, Pack = 1, Size = 8)]
        public unsafe struct PsSignalDataType
        {
            [FieldOffset(0)]
            public ulong ll;
            [FieldOffset(0)]
            public fixed int l[2];
            [FieldOffset(0)]
            public fixed short s[4];
            [FieldOffset(0)]
            public fixed sbyte c[8];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PvrFileInfo
    {
        public ushort version;

        /// <summary> channel name</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string channelName;

        /// <summary> program title. </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string programeTitle;

        /// <summary> Channel number </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string channelNum;

        /// <summary> Length of character string of the program title. </summary>
        public uint programeTitleSize;

        /// <summary> Length of character string of the channel name. </summary>
        public uint channelNameSize;

        /// <summary> Start time of the recording program. </summary>
        public uint startTime;

        /// <summary> Duration of the recording program. </summary>
        public uint duration;

        /// <summary> playing position at the last stop time (in seconds). </summary>
        public uint resumePlayPos;

        /// <summary> thumbnail image count. </summary>
        public int thumbnailCount;

        /// <summary> thumbnail image type. Usually it is Jpeg.</summary>
        public int thumbnailType;

        /// <summary> video PID. </summary>
        public int videoPid;

        /// <summary> Base PID for PCR (Program Clock Reference). </summary>
        public int PCRPid;

        /// <summary> audio PID. </summary>
        public int audioPid;

        /// <summary> Video resolution. (Refer to video_resolution_t.) </summary>
        public int resolution;

        /// <summary> program number </summary>
        public ushort programNum;

        /// <summary> PTC </summary>
        public ushort PTC;

        /// <summary> Major channel number. </summary>
        public ushort major;

        /// <summary> Minor channel number.</summary>
        public ushort minor;
        public ushort sourceId;

        /// <summary> Channel type. </summary>
        public ushort channelType;

        /// <summary> program series CRID. </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string programSeriesCrid;

        /// <summary> time zone. </summary>
        public int timeZone;

        /// <summary> record series flag. </summary>
        public uint flagSeriesRecord;

        /// <summary> frame rate control. </summary>
        public uint flagFrvCM;

        /// <summary> guidance length. </summary>
        public ushort guidanceLength;

        /// <summary> synopsis length. </summary>
        public ushort synposisLength;

        /// <summary> Guidance. </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Macro.PvrPrograminfoGuidanceLength)]
        public string guidance;

        /// <summary> Synopsis. </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Macro.PvrPrograminfoSynopsisLength)]
        public string synopsis;

        /// <summary> program series title. </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string programSeriesTitle;
        public uint programStartTime;
        public uint programEndTime;
        public uint programDate;
        public uint originalStartTime;
        public ushort flagHD;
        public ushort flagSubtitle;
        public ushort flagTTX;
        public ushort flagAD;
        public ushort flagHHR;
        public ushort dataService;

        /// <summary> language. </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string language;

        /// <summary> genre. </summary>	
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string genre;

        /// <summary> lock flag. </summary>
        public ushort flagLocked;

        /// <summary> timer record flag. </summary>
        public ushort flagTimerRecord;

        /// <summary> rating. </summary>
        public ushort rating;

        /// <summary> favorite flag. </summary>
        public int flagFavorite;

        /// <summary> TV Mode, For 3D TV, 3DTV = 0x02000000 </summary>
        public int tvMode;

        /// <summary> language id </summary>
        public ushort languageId;

        /// <summary> genre id </summary>
        public ushort genreId;

        /// <summary> push vod flag </summary>
        public ushort flagPushVOD;

        /// <summary> repeat type </summary>
        public ushort repeatType;

        /// <summary> Cip Uri</summary>
        public ushort CIPUri;

        /// <summary> video stream type. </summary>
        public int videoType;

        /// <summary> audio stream type. </summary>
        public int audioType;

        /// <summary> Audio Description Pid </summary>
        public int audioDescriptionPid;

        /// <summary> Audio Description Type </summary>
        public int audioDescriptionType;

        /// <summary> Group title </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Macro.PvrPrograminfoGroupTiTleLength)]
        public string groupTitle;

        /// <summary> Group length </summary>
        public ushort groupLength;

        /// <summary> Content version </summary>
        public sbyte contentVersion;

        /// <summary> Program CRID </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string programCrid;
        public uint embargoTime;
        public uint expiryTime;

        /// <summary> CIP 13 flag </summary>
        public ushort flagCIP13;

        /// <summary> Event Id </summary>
        public ushort eventId;

        /// <summary> Play Count </summary>
        public ushort playCount;

        /// <summary> Series title on Japan TV (In UTF16 Multi language, '|' field seperated) </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Macro.PvrPrograminfoSeriesNameLength)]
        public string programSeriesTitleJapanTv;

        /// <summary> In incomplete state </summary>
        public ushort recordComplete;

        public int aspec;
        public int sportsType;
        public uint guidanceType;
        public uint serviceProfile;
        public ushort incompleteReason;

        /// <summary> The private data </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public string privateData;
    }
}
