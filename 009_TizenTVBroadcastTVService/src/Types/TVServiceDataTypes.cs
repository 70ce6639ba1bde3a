// The data types the interfaces name and the service sends: each field carries its Tag for the wire format, in declaration order.
namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// Names one programme by service id, event id and start time; a new instance has all three at
    /// zero.
    /// </summary>
    public class TCProgramId
    {
        /// <summary>
        /// Tag values count from zero in field order: TAG_SERVICEID is 0, TAG_EVENTID 1 and
        /// TAG_STARTTIME 2.
        /// </summary>
        public enum Tag { TAG_SERVICEID = 0, TAG_EVENTID, TAG_STARTTIME }

        [Tag(Tag.TAG_SERVICEID)] private ulong _serviceId;
        [Tag(Tag.TAG_EVENTID)] private ushort _eventId;
        [Tag(Tag.TAG_STARTTIME)] private uint _startTime;

        /// <summary>
        /// The properties pass straight through to the tagged fields with no range or null checks,
        /// the same pattern every class in this file follows.
        /// </summary>
        public ulong serviceId { get { return _serviceId; } set { _serviceId = value; } }
        public ushort eventId { get { return _eventId; } set { _eventId = value; } }
        public uint startTime { get { return _startTime; } set { _startTime = value; } }
    }

    /// <summary>
    /// Carries one int handle, and with a single tag, TAG_HANDLE is 0.
    /// </summary>
    public class TCProgramMonitorId
    {
        public enum Tag { TAG_HANDLE = 0 }

        [Tag(Tag.TAG_HANDLE)] private int _handle;

        public int handle { get { return _handle; } set { _handle = value; } }
    }

    /// <summary>
    /// length is stored apart from data, and nothing here ties the two together, so a new instance
    /// has length 0 and an empty list, and setting one leaves the other as it was.
    /// </summary>
    public class TTRawEpgData
    {
        public enum Tag { TAG_LENGTH = 0, TAG_DATA }

        [Tag(Tag.TAG_LENGTH)] private uint _length;
        /// <summary>
        /// Starts as an empty list, so a fresh instance never yields null here, although the setter
        /// still stores whatever it is given, null included.
        /// </summary>
        [Tag(Tag.TAG_DATA)] private List<byte> _data = new List<byte>();

        public uint length { get { return _length; } set { _length = value; } }
        public List<byte> data { get { return _data; } set { _data = value; } }
    }

    /// <summary>
    /// Both byte arrays start as 512 zero bytes, and the ushort length fields beside them are set
    /// independently; nothing here keeps a length within 512 or matches it to its array.
    /// </summary>
    public class TTEventItem
    {
        public enum Tag { TAG_ITEM = 0, TAG_ITEMLENGTH, TAG_ITEMDESC, TAG_ITEMDESCLENGTH }

        [Tag(Tag.TAG_ITEM)] private byte[] _item = new byte[512];
        [Tag(Tag.TAG_ITEMLENGTH)] private ushort _itemLength;
        [Tag(Tag.TAG_ITEMDESC)] private byte[] _itemDesc = new byte[512];
        [Tag(Tag.TAG_ITEMDESCLENGTH)] private ushort _itemDescLength;

        public byte[] item { get { return _item; } set { _item = value; } }
        public ushort itemLength { get { return _itemLength; } set { _itemLength = value; } }
        public byte[] itemDesc { get { return _itemDesc; } set { _itemDesc = value; } }
        public ushort itemDescLength { get { return _itemDescLength; } set { _itemDescLength = value; } }

        /// <summary>
        /// MemberwiseClone copies the two ushort lengths but shares the array references, so both
        /// arrays are then replaced by their own clones, and writing into the copy's bytes leaves
        /// the original untouched. If either array was set to null, the Clone call on it throws.
        /// The result is typed object, so callers cast it back to TTEventItem.
        /// </summary>
        public object Clone()
        {
            TTEventItem c = (TTEventItem)MemberwiseClone();
            c._item = (byte[])_item.Clone();
            c._itemDesc = (byte[])_itemDesc.Clone();
            return c;
        }
    }

    /// <summary>
    /// A new satellite has id 0, position 0, selected false and an empty name rather than a null
    /// one.
    /// </summary>
    public class TSSatellite
    {
        public enum Tag { TAG_SATELLITEID = 0, TAG_NAME, TAG_POSITION, TAG_SELECTED }

        [Tag(Tag.TAG_SATELLITEID)] private int _satelliteId;
        [Tag(Tag.TAG_NAME)] private string _name = string.Empty;
        [Tag(Tag.TAG_POSITION)] private int _position;
        [Tag(Tag.TAG_SELECTED)] private bool _selected;

        public int satelliteId { get { return _satelliteId; } set { _satelliteId = value; } }
        public string name { get { return _name; } set { _name = value; } }
        public int position { get { return _position; } set { _position = value; } }
        public bool selected { get { return _selected; } set { _selected = value; } }
    }

    /// <summary>
    /// Tags run from TAG_TRANSPONDERID at 0 to TAG_POLARISATION at 4. satelliteId is a plain int
    /// here, not the ESatelliteId that TSSatelliteSettings uses.
    /// </summary>
    public class TSTransponder
    {
        public enum Tag { TAG_TRANSPONDERID = 0, TAG_SATELLITEID, TAG_FREQUENCY, TAG_SYMBOLRATE, TAG_POLARISATION }

        [Tag(Tag.TAG_TRANSPONDERID)] private int _transponderId;
        [Tag(Tag.TAG_SATELLITEID)] private int _satelliteId;
        [Tag(Tag.TAG_FREQUENCY)] private uint _frequency;
        [Tag(Tag.TAG_SYMBOLRATE)] private uint _symbolRate;
        [Tag(Tag.TAG_POLARISATION)] private EDVBSPolarisation _polarisation;

        public int transponderId { get { return _transponderId; } set { _transponderId = value; } }
        public int satelliteId { get { return _satelliteId; } set { _satelliteId = value; } }
        public uint frequency { get { return _frequency; } set { _frequency = value; } }
        public uint symbolRate { get { return _symbolRate; } set { _symbolRate = value; } }
        public EDVBSPolarisation polarisation { get { return _polarisation; } set { _polarisation = value; } }
    }

    /// <summary>
    /// Identifies the satellite by ESatelliteId and keeps the low and high LNB frequencies as two
    /// independent uints, with no ordering between them enforced.
    /// </summary>
    public class TSSatelliteSettings
    {
        public enum Tag { TAG_SATELLITEID = 0, TAG_LNBLOWFREQUENCY, TAG_LNBHIGHFREQUENCY, TAG_TONE22K, TAG_DISEQCVERSION, TAG_DISEQCPORT }

        [Tag(Tag.TAG_SATELLITEID)] private ESatelliteId _satelliteId;
        [Tag(Tag.TAG_LNBLOWFREQUENCY)] private uint _lnbLowFrequency;
        [Tag(Tag.TAG_LNBHIGHFREQUENCY)] private uint _lnbHighFrequency;
        [Tag(Tag.TAG_TONE22K)] private bool _tone22k;
        [Tag(Tag.TAG_DISEQCVERSION)] private EDiSEqCVersion _diseqcVersion;
        /// <summary>
        /// TAG_DISEQCPORT is 5, the last of six tags numbered from 0.
        /// </summary>
        [Tag(Tag.TAG_DISEQCPORT)] private int _diseqcPort;

        public ESatelliteId satelliteId { get { return _satelliteId; } set { _satelliteId = value; } }
        public uint lnbLowFrequency { get { return _lnbLowFrequency; } set { _lnbLowFrequency = value; } }
        public uint lnbHighFrequency { get { return _lnbHighFrequency; } set { _lnbHighFrequency = value; } }
        public bool tone22k { get { return _tone22k; } set { _tone22k = value; } }
        public EDiSEqCVersion diseqcVersion { get { return _diseqcVersion; } set { _diseqcVersion = value; } }
        public int diseqcPort { get { return _diseqcPort; } set { _diseqcPort = value; } }
    }

    /// <summary>
    /// Three independent fields, all zero on a new instance; tags run from TAG_USERBAND at 0 to
    /// TAG_PIN at 2.
    /// </summary>
    public class TSSatCRSettings
    {
        public enum Tag { TAG_USERBAND = 0, TAG_BANDFREQUENCY, TAG_PIN }

        [Tag(Tag.TAG_USERBAND)] private int _userBand;
        [Tag(Tag.TAG_BANDFREQUENCY)] private uint _bandFrequency;
        [Tag(Tag.TAG_PIN)] private int _pin;

        public int userBand { get { return _userBand; } set { _userBand = value; } }
        public uint bandFrequency { get { return _bandFrequency; } set { _bandFrequency = value; } }
        public int pin { get { return _pin; } set { _pin = value; } }
    }

    /// <summary>
    /// Seven tags run from TAG_SBTTYPE at 0 to TAG_COMPONENTTAG at 6, one per field in declaration
    /// order. The pid and the two page ids are ushorts, while magazine, page and component tag are
    /// one byte each, so 255 is their largest value.
    /// </summary>
    public class TSHybridSBT
    {
        public enum Tag { TAG_SBTTYPE = 0, TAG_PID, TAG_COMPPAGEID, TAG_ANCPAGEID, TAG_MAGAZINE, TAG_PAGE, TAG_COMPONENTTAG }

        [Tag(Tag.TAG_SBTTYPE)] private EHybridSBTType _sbtType;
        [Tag(Tag.TAG_PID)] private ushort _pid;
        [Tag(Tag.TAG_COMPPAGEID)] private ushort _compPageId;
        [Tag(Tag.TAG_ANCPAGEID)] private ushort _ancPageId;
        [Tag(Tag.TAG_MAGAZINE)] private byte _magazine;
        [Tag(Tag.TAG_PAGE)] private byte _page;
        [Tag(Tag.TAG_COMPONENTTAG)] private byte _componentTag;

        public EHybridSBTType sbtType { get { return _sbtType; } set { _sbtType = value; } }
        public ushort pid { get { return _pid; } set { _pid = value; } }
        public ushort compPageId { get { return _compPageId; } set { _compPageId = value; } }
        public ushort ancPageId { get { return _ancPageId; } set { _ancPageId = value; } }
        public byte magazine { get { return _magazine; } set { _magazine = value; } }
        public byte page { get { return _page; } set { _page = value; } }
        public byte componentTag { get { return _componentTag; } set { _componentTag = value; } }
    }

    /// <summary>
    /// componentTag is an int here but a byte in TSHybridSBT and TSHybridSBT-style records, so
    /// copying from this class into that one needs a narrowing cast.
    /// </summary>
    public class TSComponent
    {
        public enum Tag { TAG_COMPONENTTAG = 0, TAG_STREAMTYPE, TAG_PID, TAG_LANGUAGECODE }

        [Tag(Tag.TAG_COMPONENTTAG)] private int _componentTag;
        [Tag(Tag.TAG_STREAMTYPE)] private int _streamType;
        [Tag(Tag.TAG_PID)] private ushort _pid;
        [Tag(Tag.TAG_LANGUAGECODE)] private uint _languageCode;

        public int componentTag { get { return _componentTag; } set { _componentTag = value; } }
        public int streamType { get { return _streamType; } set { _streamType = value; } }
        public ushort pid { get { return _pid; } set { _pid = value; } }
        public uint languageCode { get { return _languageCode; } set { _languageCode = value; } }
    }

    /// <summary>
    /// Uses the same pid, magazine and page field shapes as TSHybridSBT but adds its own ETTXType
    /// and a uint language code; TAG_LANGUAGECODE is 4.
    /// </summary>
    public class TSTTX
    {
        public enum Tag { TAG_TYPE = 0, TAG_PID, TAG_MAGAZINE, TAG_PAGE, TAG_LANGUAGECODE }

        [Tag(Tag.TAG_TYPE)] private ETTXType _type;
        [Tag(Tag.TAG_PID)] private ushort _pid;
        [Tag(Tag.TAG_MAGAZINE)] private byte _magazine;
        [Tag(Tag.TAG_PAGE)] private byte _page;
        [Tag(Tag.TAG_LANGUAGECODE)] private uint _languageCode;

        public ETTXType type { get { return _type; } set { _type = value; } }
        public ushort pid { get { return _pid; } set { _pid = value; } }
        public byte magazine { get { return _magazine; } set { _magazine = value; } }
        public byte page { get { return _page; } set { _page = value; } }
        public uint languageCode { get { return _languageCode; } set { _languageCode = value; } }
    }

    /// <summary>
    /// The text starts as an empty string; TAG_TYPE is 0 and TAG_TEXT is 2.
    /// </summary>
    public class TSISDBText
    {
        public enum Tag { TAG_TYPE = 0, TAG_LANGUAGECODE, TAG_TEXT }

        [Tag(Tag.TAG_TYPE)] private EISDBTextType _type;
        [Tag(Tag.TAG_LANGUAGECODE)] private uint _languageCode;
        [Tag(Tag.TAG_TEXT)] private string _text = string.Empty;

        public EISDBTextType type { get { return _type; } set { _type = value; } }
        public uint languageCode { get { return _languageCode; } set { _languageCode = value; } }
        public string text { get { return _text; } set { _text = value; } }
    }

    /// <summary>
    /// Unlike TTRawEpgData there is no separate length field here, so the payload size is simply
    /// the list's Count, which is 0 on a new instance.
    /// </summary>
    public class TSPESData
    {
        public enum Tag { TAG_PID = 0, TAG_DATA }

        [Tag(Tag.TAG_PID)] private ushort _pid;
        [Tag(Tag.TAG_DATA)] private List<byte> _data = new List<byte>();

        public ushort pid { get { return _pid; } set { _pid = value; } }
        public List<byte> data { get { return _data; } set { _data = value; } }
    }

    /// <summary>
    /// Nests a whole TSPESData under TAG_PESDATA 0. It is created up front, so pesData is non-null
    /// on a new instance; serviceId and componentTag follow as tags 1 and 2.
    /// </summary>
    public class TSExPESData
    {
        public enum Tag { TAG_PESDATA = 0, TAG_SERVICEID, TAG_COMPONENTTAG }

        [Tag(Tag.TAG_PESDATA)] private TSPESData _pesData = new TSPESData();
        [Tag(Tag.TAG_SERVICEID)] private ulong _serviceId;
        [Tag(Tag.TAG_COMPONENTTAG)] private int _componentTag;

        public TSPESData pesData { get { return _pesData; } set { _pesData = value; } }
        public ulong serviceId { get { return _serviceId; } set { _serviceId = value; } }
        public int componentTag { get { return _componentTag; } set { _componentTag = value; } }
    }

    /// <summary>
    /// providerId is an int, while TSBouquet's bouquetId is a ulong; both classes start with an
    /// empty name.
    /// </summary>
    public class TSServiceProvider
    {
        public enum Tag { TAG_PROVIDERID = 0, TAG_NAME }

        [Tag(Tag.TAG_PROVIDERID)] private int _providerId;
        [Tag(Tag.TAG_NAME)] private string _name = string.Empty;

        public int providerId { get { return _providerId; } set { _providerId = value; } }
        public string name { get { return _name; } set { _name = value; } }
    }

    public class TSBouquet
    {
        public enum Tag { TAG_BOUQUETID = 0, TAG_NAME }

        [Tag(Tag.TAG_BOUQUETID)] private ulong _bouquetId;
        [Tag(Tag.TAG_NAME)] private string _name = string.Empty;

        public ulong bouquetId { get { return _bouquetId; } set { _bouquetId = value; } }
        public string name { get { return _name; } set { _name = value; } }
    }

    /// <summary>
    /// region and rating are plain ints with no range check, and text defaults to an empty string.
    /// </summary>
    public class TSRatingInfo
    {
        public enum Tag { TAG_REGION = 0, TAG_RATING, TAG_TEXT }

        [Tag(Tag.TAG_REGION)] private int _region;
        [Tag(Tag.TAG_RATING)] private int _rating;
        [Tag(Tag.TAG_TEXT)] private string _text = string.Empty;

        public int region { get { return _region; } set { _region = value; } }
        public int rating { get { return _rating; } set { _rating = value; } }
        public string text { get { return _text; } set { _text = value; } }
    }

    /// <summary>
    /// Both strings start empty. The property named value shares its spelling with the setter's
    /// implicit parameter; inside the setter, value means the incoming argument, so _value receives
    /// what the caller assigned.
    /// </summary>
    public class TCRRSRatingValue
    {
        public enum Tag { TAG_ABBREVVALUE = 0, TAG_VALUE }

        [Tag(Tag.TAG_ABBREVVALUE)] private string _abbrevValue = string.Empty;
        [Tag(Tag.TAG_VALUE)] private string _value = string.Empty;

        public string abbrevValue { get { return _abbrevValue; } set { _abbrevValue = value; } }
        public string value { get { return _value; } set { _value = value; } }
    }

    /// <summary>
    /// Nests a list of TCRRSRatingValue under TAG_VALUES 2. The list starts empty and
    /// graduatedScale starts false.
    /// </summary>
    public class TCRRSDimension
    {
        public enum Tag { TAG_NAME = 0, TAG_GRADUATEDSCALE, TAG_VALUES }

        [Tag(Tag.TAG_NAME)] private string _name = string.Empty;
        [Tag(Tag.TAG_GRADUATEDSCALE)] private bool _graduatedScale;
        [Tag(Tag.TAG_VALUES)] private List<TCRRSRatingValue> _values = new List<TCRRSRatingValue>();

        public string name { get { return _name; } set { _name = value; } }
        public bool graduatedScale { get { return _graduatedScale; } set { _graduatedScale = value; } }
        public List<TCRRSRatingValue> values { get { return _values; } set { _values = value; } }
    }

    /// <summary>
    /// This is the top of a three-level rating tree: a region holds dimensions, and each dimension
    /// holds rating values. Every list starts empty and regionName starts as an empty string.
    /// </summary>
    public class TCRegionRating
    {
        public enum Tag { TAG_REGIONNAME = 0, TAG_DIMENSIONS }

        [Tag(Tag.TAG_REGIONNAME)] private string _regionName = string.Empty;
        [Tag(Tag.TAG_DIMENSIONS)] private List<TCRRSDimension> _dimensions = new List<TCRRSDimension>();

        public string regionName { get { return _regionName; } set { _regionName = value; } }
        public List<TCRRSDimension> dimensions { get { return _dimensions; } set { _dimensions = value; } }
    }

    /// <summary>
    /// Pairs a tuner id with an EProfile and a service id; a new instance holds the EProfile zero
    /// value and zeros elsewhere.
    /// </summary>
    public class TCTunerInfo
    {
        public enum Tag { TAG_TUNERID = 0, TAG_PROFILEID, TAG_SERVICEID }

        [Tag(Tag.TAG_TUNERID)] private int _tunerId;
        [Tag(Tag.TAG_PROFILEID)] private EProfile _profileId;
        [Tag(Tag.TAG_SERVICEID)] private ulong _serviceId;

        public int tunerId { get { return _tunerId; } set { _tunerId = value; } }
        public EProfile profileId { get { return _profileId; } set { _profileId = value; } }
        public ulong serviceId { get { return _serviceId; } set { _serviceId = value; } }
    }

    /// <summary>
    /// status is a plain int whose codes are not defined here. serviceId is a ulong, as every
    /// service id in this file is.
    /// </summary>
    public class TCTPMSStatus
    {
        public enum Tag { TAG_STATUS = 0, TAG_SERVICEID }

        [Tag(Tag.TAG_STATUS)] private int _status;
        [Tag(Tag.TAG_SERVICEID)] private ulong _serviceId;

        public int status { get { return _status; } set { _status = value; } }
        public ulong serviceId { get { return _serviceId; } set { _serviceId = value; } }
    }

    /// <summary>
    /// subId is a ushort, matching TSPlaybackData, and state is an int; the tags run from 0 to 2.
    /// </summary>
    public class TCPipelineInfo
    {
        public enum Tag { TAG_PROFILEID = 0, TAG_SUBID, TAG_STATE }

        [Tag(Tag.TAG_PROFILEID)] private EProfile _profileId;
        [Tag(Tag.TAG_SUBID)] private ushort _subId;
        [Tag(Tag.TAG_STATE)] private int _state;

        public EProfile profileId { get { return _profileId; } set { _profileId = value; } }
        public ushort subId { get { return _subId; } set { _subId = value; } }
        public int state { get { return _state; } set { _state = value; } }
    }

    /// <summary>
    /// tableId fits in a byte and tableIdExtension in a ushort; TAG_SUBSCRIBETYPE at 3 carries an
    /// ESectionSubscribeType.
    /// </summary>
    public class TCSectionCriteriaHelper
    {
        public enum Tag { TAG_PID = 0, TAG_TABLEID, TAG_TABLEIDEXTENSION, TAG_SUBSCRIBETYPE }

        [Tag(Tag.TAG_PID)] private ushort _pid;
        [Tag(Tag.TAG_TABLEID)] private byte _tableId;
        [Tag(Tag.TAG_TABLEIDEXTENSION)] private ushort _tableIdExtension;
        [Tag(Tag.TAG_SUBSCRIBETYPE)] private ESectionSubscribeType _subscribeType;

        public ushort pid { get { return _pid; } set { _pid = value; } }
        public byte tableId { get { return _tableId; } set { _tableId = value; } }
        public ushort tableIdExtension { get { return _tableIdExtension; } set { _tableIdExtension = value; } }
        public ESectionSubscribeType subscribeType { get { return _subscribeType; } set { _subscribeType = value; } }
    }

    /// <summary>
    /// filter and mask are separate lists that both start empty, and nothing here makes their
    /// lengths match.
    /// </summary>
    public class TCSectionFilterCriteriaHelper
    {
        public enum Tag { TAG_PID = 0, TAG_FILTER, TAG_MASK }

        [Tag(Tag.TAG_PID)] private ushort _pid;
        [Tag(Tag.TAG_FILTER)] private List<byte> _filter = new List<byte>();
        [Tag(Tag.TAG_MASK)] private List<byte> _mask = new List<byte>();

        public ushort pid { get { return _pid; } set { _pid = value; } }
        public List<byte> filter { get { return _filter; } set { _filter = value; } }
        public List<byte> mask { get { return _mask; } set { _mask = value; } }
    }

    /// <summary>
    /// The section body is kept as a string, and length is a separate int that is not computed from
    /// it.
    /// </summary>
    public class TCSectionData
    {
        public enum Tag { TAG_PID = 0, TAG_LENGTH, TAG_DATA }

        [Tag(Tag.TAG_PID)] private ushort _pid;
        [Tag(Tag.TAG_LENGTH)] private int _length;
        [Tag(Tag.TAG_DATA)] private string _data = string.Empty;

        public ushort pid { get { return _pid; } set { _pid = value; } }
        public int length { get { return _length; } set { _length = value; } }
        public string data { get { return _data; } set { _data = value; } }
    }

    /// <summary>
    /// Has the same shape as TCSectionData, with a handle in place of the pid: tag 0 is the int
    /// handle, tag 1 the length and tag 2 the string section.
    /// </summary>
    public class TCSectionSubscribeData
    {
        public enum Tag { TAG_HANDLE = 0, TAG_LENGTH, TAG_PSECTION }

        [Tag(Tag.TAG_HANDLE)] private int _handle;
        [Tag(Tag.TAG_LENGTH)] private int _length;
        [Tag(Tag.TAG_PSECTION)] private string _pSection = string.Empty;

        public int handle { get { return _handle; } set { _handle = value; } }
        public int length { get { return _length; } set { _length = value; } }
        public string pSection { get { return _pSection; } set { _pSection = value; } }
    }

    /// <summary>
    /// type, serviceId and userParam are independent of one another; TAG_USERPARAM is 2.
    /// </summary>
    public class TCProgramFilteringItem
    {
        public enum Tag { TAG_TYPE = 0, TAG_SERVICEID, TAG_USERPARAM }

        [Tag(Tag.TAG_TYPE)] private EProgramFilteringType _type;
        [Tag(Tag.TAG_SERVICEID)] private ulong _serviceId;
        [Tag(Tag.TAG_USERPARAM)] private int _userParam;

        public EProgramFilteringType type { get { return _type; } set { _type = value; } }
        public ulong serviceId { get { return _serviceId; } set { _serviceId = value; } }
        public int userParam { get { return _userParam; } set { _userParam = value; } }
    }

    /// <summary>
    /// Nests a TCProgramData created on construction, so programData starts non-null; handle and
    /// userParam are tags 0 and 1.
    /// </summary>
    public class TCProgramSubscribeData
    {
        public enum Tag { TAG_HANDLE = 0, TAG_USERPARAM, TAG_PROGRAMDATA }

        [Tag(Tag.TAG_HANDLE)] private int _handle;
        [Tag(Tag.TAG_USERPARAM)] private int _userParam;
        [Tag(Tag.TAG_PROGRAMDATA)] private TCProgramData _programData = new TCProgramData();

        public int handle { get { return _handle; } set { _handle = value; } }
        public int userParam { get { return _userParam; } set { _userParam = value; } }
        public TCProgramData programData { get { return _programData; } set { _programData = value; } }
    }

    /// <summary>
    /// Has the same first two fields and tag numbers as TCProgramId (ulong service id at 0, ushort
    /// event id at 1) but no start time.
    /// </summary>
    public class ESimulcastInfo
    {
        public enum Tag { TAG_SERVICEID = 0, TAG_EVENTID }

        [Tag(Tag.TAG_SERVICEID)] private ulong _serviceId;
        [Tag(Tag.TAG_EVENTID)] private ushort _eventId;

        public ulong serviceId { get { return _serviceId; } set { _serviceId = value; } }
        public ushort eventId { get { return _eventId; } set { _eventId = value; } }
    }

    public class TSPlaybackData
    {
        public enum Tag { TAG_PROFILEID = 0, TAG_SUBID }

        /// <summary>
        /// These attributes pass the tag as a short rather than as the enum member; the numbers are
        /// still 0 and 1.
        /// </summary>
        [Tag((short)Tag.TAG_PROFILEID)] private EProfile _profileId;
        [Tag((short)Tag.TAG_SUBID)] private ushort _subId;

        public EProfile profileId { get { return _profileId; } set { _profileId = value; } }
        public ushort subId { get { return _subId; } set { _subId = value; } }
    }

    /// <summary>
    /// The version is split into three bytes, so each part runs from 0 to 255; TAG_VERSIONMICRO is
    /// 3.
    /// </summary>
    public class TSApplicationProfile
    {
        public enum Tag { TAG_APPLICATIONPROFILE = 0, TAG_VERSIONMAJOR, TAG_VERSIONMINOR, TAG_VERSIONMICRO }

        [Tag(Tag.TAG_APPLICATIONPROFILE)] private ushort _applicationProfile;
        [Tag(Tag.TAG_VERSIONMAJOR)] private byte _versionMajor;
        [Tag(Tag.TAG_VERSIONMINOR)] private byte _versionMinor;
        [Tag(Tag.TAG_VERSIONMICRO)] private byte _versionMicro;

        public ushort applicationProfile { get { return _applicationProfile; } set { _applicationProfile = value; } }
        public byte versionMajor { get { return _versionMajor; } set { _versionMajor = value; } }
        public byte versionMinor { get { return _versionMinor; } set { _versionMinor = value; } }
        public byte versionMicro { get { return _versionMicro; } set { _versionMicro = value; } }
    }

    /// <summary>
    /// Holds one slot's id and int status; TSCIMStatusInfo collects these.
    /// </summary>
    public class TSCIMStatusSlotInfo
    {
        public enum Tag { TAG_SLOTID = 0, TAG_STATUS }

        [Tag(Tag.TAG_SLOTID)] private int _slotId;
        [Tag(Tag.TAG_STATUS)] private int _status;

        public int slotId { get { return _slotId; } set { _slotId = value; } }
        public int status { get { return _status; } set { _status = value; } }
    }

    /// <summary>
    /// Holds a list of slot entries that starts empty; its single tag, TAG_SLOTS, is 0.
    /// </summary>
    public class TSCIMStatusInfo
    {
        public enum Tag { TAG_SLOTS = 0 }

        [Tag(Tag.TAG_SLOTS)] private List<TSCIMStatusSlotInfo> _slots = new List<TSCIMStatusSlotInfo>();

        public List<TSCIMStatusSlotInfo> slots { get { return _slots; } set { _slots = value; } }
    }

    /// <summary>
    /// Parallels TSCIMStatusSlotInfo, except that each slot carries a bool hostControl flag instead
    /// of an int status.
    /// </summary>
    public class TSCIMStatusHostControlSlotInfo
    {
        public enum Tag { TAG_SLOTID = 0, TAG_HOSTCONTROL }

        [Tag(Tag.TAG_SLOTID)] private int _slotId;
        [Tag(Tag.TAG_HOSTCONTROL)] private bool _hostControl;

        public int slotId { get { return _slotId; } set { _slotId = value; } }
        public bool hostControl { get { return _hostControl; } set { _hostControl = value; } }
    }

    /// <summary>
    /// The list of host-control slots starts empty, under TAG_SLOTS 0.
    /// </summary>
    public class TSCIMStatusHostControl
    {
        public enum Tag { TAG_SLOTS = 0 }

        [Tag(Tag.TAG_SLOTS)] private List<TSCIMStatusHostControlSlotInfo> _slots = new List<TSCIMStatusHostControlSlotInfo>();

        public List<TSCIMStatusHostControlSlotInfo> slots { get { return _slots; } set { _slots = value; } }
    }

    /// <summary>
    /// objectKey is a byte list that starts empty; carouselId is a uint and moduleId a ushort.
    /// </summary>
    public class TSDsmObjectLocation
    {
        public enum Tag { TAG_CAROUSELID = 0, TAG_MODULEID, TAG_OBJECTKEY }

        [Tag(Tag.TAG_CAROUSELID)] private uint _carouselId;
        [Tag(Tag.TAG_MODULEID)] private ushort _moduleId;
        [Tag(Tag.TAG_OBJECTKEY)] private List<byte> _objectKey = new List<byte>();

        public uint carouselId { get { return _carouselId; } set { _carouselId = value; } }
        public ushort moduleId { get { return _moduleId; } set { _moduleId = value; } }
        public List<byte> objectKey { get { return _objectKey; } set { _objectKey = value; } }
    }

    /// <summary>
    /// Holds a directory entry's name and EDsmObjectType; TSDsmDirEntries holds a list of these.
    /// </summary>
    public class TSDsmDirEntry
    {
        public enum Tag { TAG_NAME = 0, TAG_OBJECTTYPE }

        [Tag(Tag.TAG_NAME)] private string _name = string.Empty;
        [Tag(Tag.TAG_OBJECTTYPE)] private EDsmObjectType _objectType;

        public string name { get { return _name; } set { _name = value; } }
        public EDsmObjectType objectType { get { return _objectType; } set { _objectType = value; } }
    }

    /// <summary>
    /// Splits a time into int seconds and uint microseconds. Nothing here carries microseconds over
    /// into seconds, so a value of 1500000 stays as given rather than becoming 1 second and 500000.
    /// </summary>
    public class TSDsmNPT
    {
        public enum Tag { TAG_SECONDS = 0, TAG_MICROSECONDS }

        [Tag(Tag.TAG_SECONDS)] private int _seconds;
        [Tag(Tag.TAG_MICROSECONDS)] private uint _microseconds;

        public int seconds { get { return _seconds; } set { _seconds = value; } }
        public uint microseconds { get { return _microseconds; } set { _microseconds = value; } }
    }

    /// <summary>
    /// duration nests a TSDsmNPT created on construction, and the three flags start false.
    /// </summary>
    public class TSDsmStreamInfoData
    {
        public enum Tag { TAG_DESCRIPTION = 0, TAG_DURATION, TAG_AUDIO, TAG_VIDEO, TAG_DATA }

        [Tag(Tag.TAG_DESCRIPTION)] private string _description = string.Empty;
        [Tag(Tag.TAG_DURATION)] private TSDsmNPT _duration = new TSDsmNPT();
        [Tag(Tag.TAG_AUDIO)] private bool _audio;
        [Tag(Tag.TAG_VIDEO)] private bool _video;
        [Tag(Tag.TAG_DATA)] private bool _data;

        public string description { get { return _description; } set { _description = value; } }
        public TSDsmNPT duration { get { return _duration; } set { _duration = value; } }
        public bool audio { get { return _audio; } set { _audio = value; } }
        public bool video { get { return _video; } set { _video = value; } }
        public bool data { get { return _data; } set { _data = value; } }
    }

    /// <summary>
    /// Holds three ushorts under tags 0 to 2; a new tap has all of them at zero.
    /// </summary>
    public class TSDsmStreamTap
    {
        public enum Tag { TAG_ID = 0, TAG_USE, TAG_ASSOCIATIONTAG }

        [Tag(Tag.TAG_ID)] private ushort _id;
        [Tag(Tag.TAG_USE)] private ushort _use;
        [Tag(Tag.TAG_ASSOCIATIONTAG)] private ushort _associationTag;

        public ushort id { get { return _id; } set { _id = value; } }
        public ushort use { get { return _use; } set { _use = value; } }
        public ushort associationTag { get { return _associationTag; } set { _associationTag = value; } }
    }

    /// <summary>
    /// Holds an eventId and its name; TSDsmEventList gathers these.
    /// </summary>
    public class TSDsmEventItem
    {
        public enum Tag { TAG_EVENTID = 0, TAG_NAME }

        [Tag(Tag.TAG_EVENTID)] private ushort _eventId;
        [Tag(Tag.TAG_NAME)] private string _name = string.Empty;

        public ushort eventId { get { return _eventId; } set { _eventId = value; } }
        public string name { get { return _name; } set { _name = value; } }
    }

    /// <summary>
    /// The tags of classes deriving from TSDsmMessage start at 100 instead of 0, so TAG_OBJECTNAME
    /// is 100, whereas every standalone class above numbers its tags from 0.
    /// </summary>
    public class TSDsmObjectName : TSDsmMessage
    {
        public enum TSDsmObjectNameTag { TAG_OBJECTNAME = 100 }

        [Tag(TSDsmObjectNameTag.TAG_OBJECTNAME)] private string _objectName = string.Empty;

        public string objectName { get { return _objectName; } set { _objectName = value; } }
    }

    /// <summary>
    /// Holds a single string path under tag 100, as TSDsmMonitorDeleted does; the two differ only
    /// in type and tag enum name.
    /// </summary>
    public class TSDsmObjectChanged : TSDsmMessage
    {
        public enum TSDsmObjectChangedTag { TAG_PATH = 100 }

        [Tag(TSDsmObjectChangedTag.TAG_PATH)] private string _path = string.Empty;

        public string path { get { return _path; } set { _path = value; } }
    }

    public class TSDsmMonitorDeleted : TSDsmMessage
    {
        public enum TSDsmMonitorDeletedTag { TAG_PATH = 100 }

        [Tag(TSDsmMonitorDeletedTag.TAG_PATH)] private string _path = string.Empty;

        public string path { get { return _path; } set { _path = value; } }
    }

    /// <summary>
    /// Holds a list of TSDsmDirEntry under tag 100, starting empty.
    /// </summary>
    public class TSDsmDirEntries : TSDsmMessage
    {
        public enum TSDsmDirEntriesTag { TAG_ENTRIES = 100 }

        [Tag(TSDsmDirEntriesTag.TAG_ENTRIES)] private List<TSDsmDirEntry> _entries = new List<TSDsmDirEntry>();

        public List<TSDsmDirEntry> entries { get { return _entries; } set { _entries = value; } }
    }

    /// <summary>
    /// Nests one TSDsmStreamInfoData, created on construction, under tag 100.
    /// </summary>
    public class TSDsmStreamInfo : TSDsmMessage
    {
        public enum TSDsmStreamInfoTag { TAG_INFO = 100 }

        [Tag(TSDsmStreamInfoTag.TAG_INFO)] private TSDsmStreamInfoData _info = new TSDsmStreamInfoData();

        public TSDsmStreamInfoData info { get { return _info; } set { _info = value; } }
    }

    /// <summary>
    /// Holds a list of TSDsmStreamTap under tag 100, starting empty.
    /// </summary>
    public class TSDsmStreamTapList : TSDsmMessage
    {
        public enum TSDsmStreamTapListTag { TAG_TAPS = 100 }

        [Tag(TSDsmStreamTapListTag.TAG_TAPS)] private List<TSDsmStreamTap> _taps = new List<TSDsmStreamTap>();

        public List<TSDsmStreamTap> taps { get { return _taps; } set { _taps = value; } }
    }

    /// <summary>
    /// Holds a list of TSDsmEventItem under tag 100, starting empty.
    /// </summary>
    public class TSDsmEventList : TSDsmMessage
    {
        public enum TSDsmEventListTag { TAG_EVENTS = 100 }

        [Tag(TSDsmEventListTag.TAG_EVENTS)] private List<TSDsmEventItem> _events = new List<TSDsmEventItem>();

        public List<TSDsmEventItem> events { get { return _events; } set { _events = value; } }
    }

    /// <summary>
    /// The three tags count up from 100: TAG_EVENTID is 100, TAG_EVENTNAME 101 and TAG_DATA 102.
    /// </summary>
    public class TSDsmEvent : TSDsmMessage
    {
        public enum TSDsmEventTag { TAG_EVENTID = 100, TAG_EVENTNAME, TAG_DATA }

        [Tag(TSDsmEventTag.TAG_EVENTID)] private ushort _eventId;
        [Tag(TSDsmEventTag.TAG_EVENTNAME)] private string _eventName = string.Empty;
        [Tag(TSDsmEventTag.TAG_DATA)] private List<byte> _data = new List<byte>();

        public ushort eventId { get { return _eventId; } set { _eventId = value; } }
        public string eventName { get { return _eventName; } set { _eventName = value; } }
        public List<byte> data { get { return _data; } set { _data = value; } }
    }

    /// <summary>
    /// This is a struct with public fields and no tags, so it is copied by value on assignment and
    /// is never null; its default value has serviceId 0 and the ERecordType zero value.
    /// </summary>
    public struct Pvrpair
    {
        public ulong serviceId;
        public ERecordType recordType;

        public Pvrpair(ulong serviceId, ERecordType recordType) { this.serviceId = serviceId; this.recordType = recordType; }
    }

    /// <summary>
    /// Values are implicit from 0: ATTACH is 0, RECEIVE_SECTION 8 and MONITOR_DELETED 12, so
    /// inserting a member renumbers every later one.
    /// </summary>
    public enum EDsmMsgType { ATTACH, OBJECT, GET_DIRENTRIES, STREAM, STREAM_INFO, STREAM_TAPLIST, MONITOR_EIT, PARSE_EIT, RECEIVE_SECTION, SET_LIVETIME, NAME, OBJECT_CHANGED, MONITOR_DELETED }
}
