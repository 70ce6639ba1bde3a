/*
 * Holds the data for one broadcast program as plain value objects that can be deep-copied. TTComp
 * carries the fields of one component. TCProgCompData keeps lists of TTComp in an array with one
 * slot for each EComponentType value from VIDEO to SUPERIMPOSE. TCProgramData holds a program's
 * IDs, times, texts, CRIDs, descriptor buffer and a TCProgCompData, and reads its texts through
 * t_GetText and t_TextLength, which index containTexts by ETextType. Each class implements
 * ICloneable, and TCProgramData.Clone calls the nested Clone methods so that a copy shares none of
 * its lists with the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using static Tizen.TV.Broadcast.Logger;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// Describes one component. Every field is exposed through a plain get/set property with no
    /// checks, so componentTextLen is stored exactly as given and is not derived from
    /// componentText.
    /// </summary>
    public class TTComp: ICloneable
    {
        /// <summary>
        /// Values used by the Tag attributes on the fields below, one per field.
        /// </summary>
        public enum Tag
        {
            TAG_COMPONENTTAG,
            TAG_COMPONENTTYPE,
            TAG_MULTISOUND,
            TAG_QUALITY,
            TAG_COMPONENTTEXT,
            TAG_COMPONENTTEXTLENGTH,
        }

        [Tag(Tag.TAG_COMPONENTTAG)]
        private byte _componentTag;
        [Tag(Tag.TAG_COMPONENTTYPE)]
        private byte _componentType;
        [Tag(Tag.TAG_MULTISOUND)]
        private int _multiSound;
        [Tag(Tag.TAG_QUALITY)]
        private int _quality;
        [Tag(Tag.TAG_COMPONENTTEXT)]
        private string _componentText;
        [Tag(Tag.TAG_COMPONENTTEXTLENGTH)]
        private uint _componentTextLen;

        public TTComp()
        {

        }

        public byte componentTag
        {
            get
            {
                return _componentTag;
            }
            set
            {
                _componentTag = value;
            }
        }

        public byte componentType
        {
            get
            {
                return _componentType;
            }
            set
            {
                _componentType = value;
            }
        }

        public int multiSound
        {
            get
            {
                return _multiSound;
            }
            set
            {
                _multiSound = value;
            }
        }

        public int quality
        {
            get
            {
                return _quality;
            }
            set
            {
                _quality = value;
            }
        }

        public string componentText
        {
            get
            {
                return _componentText;
            }
            set
            {
                _componentText = value;
            }
        }

         public uint componentTextLen
         {
            get
            {
                return _componentTextLen;
            }

            set
            {
                _componentTextLen = value;
            }
        }

        /// <summary>
        /// Copies each field through its property into a new TTComp. componentText is a string, so
        /// sharing the reference cannot let one copy change the other.
        /// </summary>
        public object Clone()
        {
            TTComp c = new TTComp();
            c.componentTag = componentTag;
            c.componentType = componentType;
            c.multiSound = multiSound;
            c.quality = quality;
            c.componentText = componentText;
            c.componentTextLen = componentTextLen;
            return c;
        }
    }

    [Serializable]
    public class TCProgCompData : ICloneable
    {
        public enum Tag
        {
            TAG_STL_ITEM,
            TAG_COMP
        }

        [Tag(Tag.TAG_COMP)]
        private List<TTComp>[] _comp = new List<TTComp>[(int)TCProgramData.EComponentType.COMP_TYPE_MAX];

        public TCProgCompData()
        {

        }

        public List<TTComp>[] comp
        {
            get
            {
                return _comp;
            }

            // Copies the references from value into the existing array instead of keeping value
            // itself. Later changes to the caller's array therefore do not reach this one, but the
            // lists inside are shared. Array.CopyTo throws if value is null or has more than 4
            // elements, and a shorter value leaves the trailing slots unchanged.
            set
            {
                // Recreates the array when _comp is null so that CopyTo has a target.
                if (_comp == null)
                {
                    _comp = new List<TTComp>[(int)TCProgramData.EComponentType.COMP_TYPE_MAX];
                }
                value.CopyTo(_comp, 0);
            }
        }

        public object Clone()
        {
            TCProgCompData c = new TCProgCompData();
            for (int i = 0; i < (int)TCProgramData.EComponentType.COMP_TYPE_MAX; i++)
            {
                // Each non-null slot becomes a new list of cloned TTComp items, and a null slot
                // stays null through the ?. operator. The write goes through the new object's
                // getter into that object's own array.
                c.comp[i] = comp[i]?.Select(item => (TTComp)item.Clone()).ToList();
            }
            return c;
        }
    }

    [Serializable]
    public class TCProgramData : ICloneable
    {
        /// <summary>
        /// COMP_TYPE_MAX is a count used to size the component array, not a real kind of component.
        /// </summary>
        public enum EComponentType
        {
            COMP_TYPE_INVALID = -1,
            COMP_TYPE_VIDEO,
            COMP_TYPE_AUDIO,
            COMP_TYPE_CAPTION,
            COMP_TYPE_SUPERIMPOSE,
            COMP_TYPE_MAX
        }

        public enum Tag
        {
            ServiceId,
            EventId,
            StartTime,
            Duration,
            UTCStartTime,
            UTCDuration,
            Text,
            EITTableId,
            EITNumber,
            FreeCAMode,
            Language,
            RunningState,
            ProgramCRId,
            SeriesCRId,
            RecommendationCRId,
            DescriporRAWDataLength,
            DescriporRAWDataBuffer,
            DescriporRAWDataTableId,
            TransportStreamId,
            OriginalNetworkId,
            ProgramCompareData,
            GuidanceType,
            ContentInfo,
            UserInfo,
            PDSD,
            ServiceProfile,
            ExtendedEventItemVertor,
            EPGRAWState,
            ShortEventTextLen,
        }

        [Tag(Tag.ServiceId)]
        private ulong serviceId;
        [Tag(Tag.EventId)]
        private ushort eventId;
        [Tag(Tag.StartTime)]
        private uint starttime;
        [Tag(Tag.Duration)]
        private uint duration;
        [Tag(Tag.UTCStartTime)]
        private uint utcStarttime;
        [Tag(Tag.UTCDuration)]
        private uint utcDuration;
        /// <summary>
        /// Texts indexed by ETextType value. A slot may be absent because the list is too short, or
        /// it may be null, and both read as no text.
        /// </summary>
        [Tag(Tag.Text)]
        private List<String> containTexts = new List<String>();
        [Tag(Tag.EITTableId)]
        private int eitTableId;
        [Tag(Tag.EITNumber)]
        private byte eitNumber;
        [Tag(Tag.FreeCAMode)]
        private byte free_ca_mode;
        [Tag(Tag.Language)]
        private uint language;
        [Tag(Tag.RunningState)]
        private ERunningStatus running_state;
        [Tag(Tag.DescriporRAWDataLength)]
        private ushort DescriptorRawDataLength;
        [Tag(Tag.DescriporRAWDataTableId)]
        private int DescriptorRawDataTableId;
        [Tag(Tag.TransportStreamId)]
        private ushort TransportStreamId;
        [Tag(Tag.OriginalNetworkId)]
        private ushort OriginalNetworkId;

        [Tag(Tag.GuidanceType)]
        private uint guidanceType;
        [Tag(Tag.PDSD)]
        private uint PDSD;
        [Tag(Tag.ServiceProfile)]
        private EServiceProfile serviceProfile;
        [Tag(Tag.ShortEventTextLen)]
        private uint ShortTextLen;

        [Tag(Tag.ProgramCRId)]
        private String programCRID;
        [Tag(Tag.SeriesCRId)]
        private List<String> seriesCRID;
        [Tag(Tag.RecommendationCRId)]
        private List<String> recdCRID;
        [Tag(Tag.DescriporRAWDataBuffer)]
        private string DescriptorRawDataBuffer;

        [Tag(Tag.ProgramCompareData)]
        private TCProgCompData ProgComp;

        [Tag(Tag.ContentInfo)]
        private List<ushort> Contents;
        [Tag(Tag.UserInfo)]
        private List<ushort> Users;

        [Tag(Tag.ExtendedEventItemVertor)]
        private List<TTEventItem> extended_event_item_vector;

        [Tag(Tag.EPGRAWState)]
        private EEpgRawState EpgRawState;

        
        public TCProgramData()
        {
        }
        public ulong ServiceId
        {
            get
            {
                return serviceId;
            }
        }

        public ushort EventId
        {
            get
            {
                return eventId;
            }
        }

        public uint StartTime
        {
            get
            {
                return starttime;
            }
        }

        /// <summary>
        /// Computed on each call as starttime + duration and never stored, e.g. a start of 1000
        /// with a duration of 300 gives 1300.
        /// </summary>
        public uint EndTime
        {
            get
            {
                return starttime + duration;
            }
        }

        public uint Duration
        {
            get
            {
                return duration;
            }
        }

        public uint UtcStartTime
        {
            get
            {
                return utcStarttime;
            }
        }

        /// <summary>
        /// Same sum as EndTime, but using the UTC start and duration fields.
        /// </summary>
        public uint UtcEndTime
        {
            get
            {
                return utcStarttime + utcDuration;
            }
        }

        public uint UtcDuration
        {
            get
            {
                return utcDuration;
            }
        }
        /// <summary>
        /// size goes in as the most characters wanted and comes back as the count returned;
        /// t_GetText handles the truncation.
        /// </summary>
        public Boolean Title(ref string title, ref int size)
        {
            return t_GetText(ref title, ref size, ETextType.TEXT_TYPE_TITLE);
        }

        public uint TitleLength()
        {
            return t_TextLength(ETextType.TEXT_TYPE_TITLE);
        }

        public Boolean ExtendedText(ref string text, ref int size)
        {
            return t_GetText(ref text, ref size, ETextType.TEXT_TYPE_EXTENDED_TEXT);
        }

        public uint ExtendedTextLength()
        {
            return t_TextLength(ETextType.TEXT_TYPE_EXTENDED_TEXT);
        }

        /// <summary>
        /// When ShortTextLen is 0, returns false with an empty string and leaves size untouched.
        /// Otherwise the result and size come from t_GetText.
        /// </summary>
        public Boolean ShortText(ref string text, ref int size)
        {
            if (ShortTextLen == 0)
            {
                text = string.Empty;
                return false;
            }

            return t_GetText(ref text, ref size, ETextType.TEXT_TYPE_EXTENDED_TEXT);
        }

        public uint ShortTextLength()
        {
            // Integer division halves the stored length, e.g. 10 gives 5 and 7 gives 3.
            return ShortTextLen / 2;
        }

        public Boolean GetGuidance(ref string Guidance, ref int size)
        {
            return t_GetText(ref Guidance, ref size, ETextType.TEXT_TYPE_GUIDANCE_DESC);
        }

        public uint GuidanceLength()
        {
            return t_TextLength(ETextType.TEXT_TYPE_GUIDANCE_DESC);
        }

        private uint GetGuidanceType()
        {
            return guidanceType;
        }

        private Boolean FreeCAMode()
        {
            // Only the value 1 counts as true; 0, 2 or any other value gives false.
            if (free_ca_mode == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private uint Language()
        {
            return language;
        }

        private ERunningStatus GetRunningStatus()
        {
            return running_state;
        }

        private Boolean GetProgramCRID(ref string out_crid)
        {
            out_crid = programCRID;
            // Returns true only for a non-empty CRID, but the string is handed out either way.
            return (out_crid.Length != 0);
        }

        /// <summary>
        /// Each known type clears out_crids first and then fills it. PROGRAM_CRID always adds
        /// exactly one entry, even when programCRID is null, while the series and recommendation
        /// cases add nothing when their list is unset. An unknown type returns false and leaves
        /// out_crids untouched.
        /// </summary>
        private Boolean GetCRIDs(List<string> out_crids, ECRIDType in_type)
        {
            switch (in_type)
            {
                case ECRIDType.PROGRAM_CRID:
                    out_crids.Clear();
                    out_crids.Add(programCRID);
                    return true;
                case ECRIDType.SERIES_CRID:
                    out_crids.Clear();
                    if (seriesCRID != null)
                    {
                        out_crids.AddRange(seriesCRID);
                    }
                    return true;
                case ECRIDType.RECOMMENDATION_CRID:
                    out_crids.Clear();
                    if (recdCRID != null)
                    {
                        out_crids.AddRange(recdCRID);
                    }
                    return true;
                default:
                    return false;
            }
        }

        private bool SetDescriptorRawDataBuffer(
                    string strBuffer,
                    ushort buffer_length,
                    int table_id_for_parsing)
        {
            // All three fields are reset first, so a rejected call clears any earlier buffer and
            // leaves the table id at -1. For example, (null, 10, id) returns false with a length
            // of 0.
            DescriptorRawDataBuffer = null;
            DescriptorRawDataLength = 0;
            DescriptorRawDataTableId = -1;

            if (strBuffer != null && buffer_length > 0)
            {
                DescriptorRawDataBuffer = strBuffer;
                DescriptorRawDataLength = buffer_length;
                DescriptorRawDataTableId = table_id_for_parsing;
                return true;
            }

            return false;
        }

        protected uint t_TextLength(ETextType type)
        {
            // A negative type passes the Count test but makes the indexer throw, which ends in the
            // catch below and returns 0, like any missing text.
            int index = (int)type;
            if (index >= containTexts.Count)
            {
                string msg = string.Format("containTexts doesn't contain the content, type = {0}, texttype= {1}, size = {2}", type, index, containTexts.Count);
                Debug(msg);
                return 0;
            }

            try
            {
                if (containTexts[index] == null)
                {
                    return 0;
                }
                // The count is string.Length, measured in UTF-16 characters.
                return (uint)containTexts[index].Length;
            }
            catch (Exception e)
            {
                string msg = string.Format("Exception : {0}, type = {1}, texttype= {2}, size = {3}", e, type, index, containTexts.Count);
                Error(msg);
                return 0;
            }
        }

        /// <summary>
        /// Length is in/out: going in, it caps how many characters to return, and coming out, it
        /// holds the count returned. It is set to 0 when the slot is missing, null or the read
        /// throws. An out-of-range type returns false with text and Length unchanged.
        /// </summary>
        protected Boolean t_GetText(ref string text, ref int Length, ETextType type)
        {
            // Rejects the type before indexing, so unlike t_TextLength a negative type never
            // reaches the list.
            if ((int)type < 0 || (int)type >= (int)ETextType.MAX_TEXT_TYPE)
            {
                return false;
            }
            int index = (int)type;
            if (index >= containTexts.Count)
            {
                string msg = string.Format("containTexts doesn't contain the content, type = {0}, texttype= {1}, size = {2}", type, index, containTexts.Count);
                Debug(msg);
                Length = 0;
                return false;
            }

            try
            {
                if (containTexts[index] != null)
                {
                    // Truncates when the cap is smaller. For "Evening News" (12 characters),
                    // Length 7 gives "Evening" and Length stays 7, while Length 20 returns the
                    // whole string and sets Length to 12. A negative Length makes Substring throw,
                    // which the catch handles.
                    if (Length < containTexts[index].Length)
                    {
                        text = containTexts[index].Substring(0, Length);
                    }
                    else
                    {
                        text = containTexts[index];
                        Length = containTexts[index].Length;
                    }
                    return true;
                }

                Length = 0;
                return false;
            }
            catch (Exception e)
            {
                string msg = string.Format("Exception : {0}, type = {1}, texttype= {2}, size = {3}", e, type, index, containTexts.Count);
                Error(msg);
                Length = 0;
                return false;
            }
        }

        /// <summary>
        /// Value fields and strings are copied directly. Each list is rebuilt so the copy can
        /// change without affecting this object, and null lists stay null. ProgComp and each
        /// extended event item are copied through their own Clone methods.
        /// </summary>
        public object Clone()
        {
            TCProgramData c = new TCProgramData();
            c.serviceId = serviceId;
            c.eventId = eventId;
            c.starttime = starttime;
            c.duration = duration;
            c.utcStarttime = utcStarttime;
            c.utcDuration = utcDuration;
            c.eitTableId = eitTableId;
            c.eitNumber = eitNumber;
            c.free_ca_mode = free_ca_mode;
            c.language = language;
            c.running_state = running_state;
            c.DescriptorRawDataLength = DescriptorRawDataLength;
            c.DescriptorRawDataTableId = DescriptorRawDataTableId;
            c.TransportStreamId = TransportStreamId;
            c.OriginalNetworkId = OriginalNetworkId;
            c.guidanceType = guidanceType;
            c.PDSD = PDSD;
            c.serviceProfile = serviceProfile;
            c.ShortTextLen = ShortTextLen;

            // Copied without a null check because the field starts as an empty list.
            c.containTexts = new List<string>(containTexts);

            c.programCRID = programCRID;
            c.seriesCRID = seriesCRID == null ? null : new List<string>(seriesCRID);
            c.recdCRID = recdCRID == null ? null : new List<string>(recdCRID);

            c.DescriptorRawDataBuffer = DescriptorRawDataBuffer;

            c.ProgComp = ProgComp?.Clone() as TCProgCompData;
            c.Contents = Contents == null ? null : new List<ushort>(Contents);
            c.Users = Users == null ? null : new List<ushort>(Users);

            c.extended_event_item_vector = extended_event_item_vector?.Select(item => (TTEventItem)item.Clone()).ToList();

            c.EpgRawState = EpgRawState;
            return c;
        }
    }
}
