/*
 * Holds one programme guide event: service and event ids, local and UTC start times with
 * durations, free CA mode, language, running state, content identifiers, raw descriptor data,
 * content and user codes and extended event items. Texts live in one list indexed by the TextType
 * ordinal, and the public text methods all pass through t_GetText and t_TextLength, which
 * bound-check that index and report missing or null slots as empty. End times are derived as start
 * plus duration, and Clone builds a new instance whose lists and component data are copied rather
 * than shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// The class represents programData.
    /// </summary>
    public class ProgramData
    {
        /// <summary>
        /// ProgramData tag.
        /// </summary>
        public enum Tag
        {
            /// <summary>
            /// Each entry is used in a Tag attribute on the private field that holds that value,
            /// e.g. Text on containTexts and EventId on eventId.
            /// </summary>
            ServiceId,
            /// <summary>
            /// @internal eventId Tag
            /// </summary>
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
        };

        /// <summary>
        /// Defines the ComponentType
        /// </summary>
        public enum ComponentType
        {
            /// <summary>
            /// Represents unknown component.
            /// </summary>
            Invalid = -1,
            /// <summary>
            /// Counting on from Invalid = -1, Video is 0, Audio 1, Caption 2, SuperImpose 3 and Max
            /// 4.
            /// </summary>
            Video,
            Audio,
            Caption,
            SuperImpose,
            Max,
        };

        /// <summary>
        /// Defines the containTexts
        /// </summary>
        [Tag(Tag.Text)]
        private List<string> containTexts = new List<string>();

        /// <summary>
        /// Defines the serviceId
        /// </summary>
        [Tag(Tag.ServiceId)]
        private ulong serviceId;

        /// <summary>
        /// Defines the eventId
        /// </summary>
        [Tag(Tag.EventId)]
        private ushort eventId;

        /// <summary>
        /// Defines the starttime
        /// </summary>
        [Tag(Tag.StartTime)]
        private uint starttime;

        /// <summary>
        /// Defines the duration
        /// </summary>
        [Tag(Tag.Duration)]
        private uint duration;

        /// <summary>
        /// Defines the utcStarttime
        /// </summary>
        [Tag(Tag.UTCStartTime)]
        private uint utcStarttime;

        /// <summary>
        /// Defines the utcDuration
        /// </summary>
        [Tag(Tag.UTCDuration)]
        private uint utcDuration;

        /// <summary>
        /// Defines the eitTableId
        /// </summary>
        [Tag(Tag.EITTableId)]
        private int eitTableId;

        /// <summary>
        /// Defines the eitNumber
        /// </summary>
        [Tag(Tag.EITNumber)]
        private byte eitNumber;

        /// <summary>
        /// Defines the free_ca_mode
        /// </summary>
        [Tag(Tag.FreeCAMode)]
        private byte free_ca_mode;

        /// <summary>
        /// Defines the language
        /// </summary>
        [Tag(Tag.Language)]
        private uint language;

        /// <summary>
        /// Defines the running_state
        /// </summary>
        [Tag(Tag.RunningState)]
        private RunningStatus running_state;

        /// <summary>
        /// Defines the DescriptorRawDataLength
        /// </summary>
        [Tag(Tag.DescriporRAWDataLength)]
        private ushort DescriptorRawDataLength;

        /// <summary>
        /// Defines the DescriptorRawDataTableId
        /// </summary>
        [Tag(Tag.DescriporRAWDataTableId)]
        private int DescriptorRawDataTableId;

        /// <summary>
        /// Defines the TransportStreamId
        /// </summary>
        [Tag(Tag.TransportStreamId)]
        private ushort TransportStreamId;

        /// <summary>
        /// Defines the OriginalNetworkId
        /// </summary>
        [Tag(Tag.OriginalNetworkId)]
        private ushort OriginalNetworkId;

        /// <summary>
        /// Defines the guidanceType
        /// </summary>
        [Tag(Tag.GuidanceType)]
        private uint guidanceType;

        /// <summary>
        /// Defines the PDSD
        /// </summary>
        [Tag(Tag.PDSD)]
        private uint PDSD;

        /// <summary>
        /// Defines the ServiceProfile
        /// </summary>
        [Tag(Tag.ServiceProfile)]
        private ServiceProfile ServiceProfile;

        /// <summary>
        /// Defines the ShortTextLen
        /// </summary>
        [Tag(Tag.ShortEventTextLen)]
        private uint ShortTextLen;

        /// <summary>
        /// Defines the programCRID
        /// </summary>
        [Tag(Tag.ProgramCRId)]
        private string programCRID;

        /// <summary>
        /// Defines the seriesCRID
        /// </summary>
        [Tag(Tag.SeriesCRId)]
        private List<string> seriesCRID;

        /// <summary>
        /// Defines the recdCRID
        /// </summary>
        [Tag(Tag.RecommendationCRId)]
        private List<string> recdCRID;

        /// <summary>
        /// Defines the DescriptorRawDataBuffer
        /// </summary>
        [Tag(Tag.DescriporRAWDataBuffer)]
        private string DescriptorRawDataBuffer;

        /// <summary>
        /// Defines the ProgComp
        /// </summary>
        [Tag(Tag.ProgramCompareData)]
        private ProgramComponentData ProgComp;

        /// <summary>
        /// Defines the Contents
        /// </summary>
        [Tag(Tag.ContentInfo)]
        private List<ushort> Contents;

        /// <summary>
        /// Defines the Users
        /// </summary>
        [Tag(Tag.UserInfo)]
        private List<ushort> Users;

        /// <summary>
        /// Defines the extended_event_item_vector
        /// </summary>
        [Tag(Tag.ExtendedEventItemVertor)]
        private List<EventItem> extended_event_item_vector;

        /// <summary>
        /// Defines the EpgRawState
        /// </summary>
        [Tag(Tag.EPGRAWState)]
        private EPGRawState EpgRawState;

        /// <summary>
        /// The constructor of the  <see cref="ProgramData" /> class.
        /// </summary>
        public ProgramData()
        {
        }

        /// <summary>
        /// Gets the ServiceId
        /// </summary>
        public ulong ServiceId { get { return serviceId; } }

        /// <summary>
        /// Gets the EventId
        /// </summary>
        public ushort EventId { get { return eventId; } }

        /// <summary>
        /// Gets the StartTime
        /// </summary>
        public uint StartTime { get { return starttime; } }

        /// <summary>
        /// Gets the EndTime
        /// </summary>
        public uint EndTime { get { return starttime + duration; } }

        /// <summary>
        /// Gets the Duration
        /// </summary>
        public uint Duration { get { return duration; } }

        /// <summary>
        /// Gets the UtcStartTime
        /// </summary>
        public uint UtcStartTime { get { return utcStarttime; } }

        /// <summary>
        /// Gets the UtcEndTime
        /// </summary>
        public uint UtcEndTime { get { return utcStarttime + utcDuration; } }

        /// <summary>
        /// Gets the UtcDuration
        /// </summary>
        public uint UtcDuration { get { return utcDuration; } }

        /// <summary>
        /// The Title
        /// </summary>
        /// <param name="title">The title<see cref="string"/></param>
        /// <param name="size">The size<see cref="int"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool Title(ref string title, ref int size)
        {
            // On entry size is the most characters wanted; e.g. with the title "Evening News" (12
            // chars), size 5 gives "Eveni" and leaves size 5, while size 50 gives the whole title
            // and sets size to 12.
            return t_GetText(ref title, ref size, TextType.Title);
        }

        /// <summary>
        /// The TitleLength
        /// </summary>
        /// <returns>The <see cref="uint"/></returns>
        public uint TitleLength()
        {
            // Length in UTF-16 code units of the stored title, or 0 when the slot is missing or
            // null.
            return t_TextLength(TextType.Title);
        }

        /// <summary>
        /// The ExtendedText
        /// </summary>
        /// <param name="text">The text<see cref="string"/></param>
        /// <param name="size">The size<see cref="int"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool ExtendedText(ref string text, ref int size)
        {
            // Same size rules as Title, reading the ExtendedText slot instead.
            return t_GetText(ref text, ref size, TextType.ExtendedText);
        }

        /// <summary>
        /// The ExtendedTextLength
        /// </summary>
        /// <returns>The <see cref="uint"/></returns>
        public uint ExtendedTextLength()
        {
            return t_TextLength(TextType.ExtendedText);
        }

        /// <summary>
        /// The ShortText
        /// </summary>
        /// <param name="text">The text<see cref="string"/></param>
        /// <param name="size">The size<see cref="int"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool ShortText(ref string text, ref int size)
        {
            // A zero ShortTextLen sets text to empty and returns false without touching size or
            // the text list.
            if (ShortTextLen == 0) // no short event descriptor
            {
                text = string.Empty;
                return false;
            }
            else return t_GetText(ref text, ref size, TextType.ExtendedText);
        }

        /// <summary>
        /// The ShortTextLength
        /// </summary>
        /// <returns>The <see cref="uint"/></returns>
        public uint ShortTextLength() { return ShortTextLen / 2; }

        /// <summary>
        /// The GetGuidance
        /// </summary>
        /// <param name="Guidance">The Guidance<see cref="string"/></param>
        /// <param name="size">The size<see cref="int"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool GetGuidance(ref string Guidance, ref int size)
        {
            // Same size rules as Title, reading the GuidanceDesc slot.
            return t_GetText(ref Guidance, ref size, TextType.GuidanceDesc);
        }

        /// <summary>
        /// The GuidanceLength
        /// </summary>
        /// <returns>The <see cref="uint"/></returns>
        public uint GuidanceLength()
        {
            return t_TextLength(TextType.GuidanceDesc);
        }

        /// <summary>
        /// The GetGuidanceType
        /// </summary>
        /// <returns>The <see cref="uint"/></returns>
        private uint GetGuidanceType()
        {
            return guidanceType;
        }

        /// <summary>
        /// The FreeCAMode
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        private bool FreeCAMode()
        {
            // True only for exactly 1; 0 and any other value such as 2 give false.
            if (this.free_ca_mode == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The Language
        /// </summary>
        /// <returns>The <see cref="uint"/></returns>
        private uint Language()
        {
            return language;
        }

        /// <summary>
        /// The GetRunningStatus
        /// </summary>
        /// <returns>The <see cref="RunningStatus"/></returns>
        private RunningStatus GetRunningStatus()
        {
            return running_state;
        }

        /// <summary>
        /// The GetProgramCRID
        /// </summary>
        /// <param name="out_crid">The out_crid<see cref="string"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool GetProgramCRID(ref string out_crid)
        {
            out_crid = programCRID;
            // An empty id returns false; the constructor leaves programCRID null, so on an
            // instance where it was never set the Length read throws NullReferenceException.
            return out_crid.Length != 0;
        }

        /// <summary>
        /// The GetCRIDs
        /// </summary>
        /// <param name="out_crids">The out_crids<see cref="List{string}"/></param>
        /// <param name="in_type">The in_type<see cref="CRIDType"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool GetCRIDs(List<string> out_crids, CRIDType in_type)
        {
            switch (in_type)
            {
                case CRIDType.ProgramCRID:
                    // programID is not an array.

                    out_crids.Clear();
                    // The caller's list object is cleared and filled in place, so after this case
                    // it holds just the single program id.
                    out_crids.Add(programCRID);
                    return true;

                case CRIDType.SeriesCRID:
                    out_crids.Clear();
                    if (seriesCRID != null)
                        out_crids.AddRange(seriesCRID);
                    return true;
                case CRIDType.RecommendationCRID:
                    out_crids.Clear();
                    if (recdCRID != null)
                        out_crids.AddRange(recdCRID);

                    return true;
                // Any other CRIDType value reports failure and leaves the list untouched.
                default:
                    return false;
            }
        }

        /// <summary>
        /// The SetDescriptorRawDataBuffer
        /// </summary>
        /// <param name="strBuffer">The strBuffer<see cref="string"/></param>
        /// <param name="buffer_length">The buffer_length<see cref="ushort"/></param>
        /// <param name="table_id_for_parsing">The table_id_for_parsing<see cref="int"/></param>
        /// <returns>The <see cref="bool"/></returns>
        private bool SetDescriptorRawDataBuffer(string strBuffer, ushort buffer_length, int table_id_for_parsing)
        {
            // All three fields are reset first, so a rejected call leaves no buffer, length 0 and
            // table id -1 rather than the previous values.
            DescriptorRawDataBuffer = null;
            DescriptorRawDataLength = 0;
            DescriptorRawDataTableId = -1;

            // Both a non-null string and a nonzero length are needed; e.g. a non-null string with
            // length 0 is rejected.
            if (strBuffer != null && buffer_length > 0)
            {
                DescriptorRawDataBuffer = strBuffer;
                DescriptorRawDataLength = buffer_length;
                DescriptorRawDataTableId = table_id_for_parsing;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The t_TextLength
        /// </summary>
        /// <param name="type">The type<see cref="TextType"/></param>
        /// <returns>The <see cref="uint"/></returns>
        protected uint t_TextLength(TextType type)
        {
            // The TextType ordinal is the slot index; only the upper bound is checked here, so a
            // negative value reaches the indexer, which throws ArgumentOutOfRangeException that
            // the catch below logs before returning 0.
            int contain_i = (int)type;
            if (contain_i < containTexts.Count)
            {
                try
                {
                    // A null slot counts as length 0, the same as a missing one.
                    if (containTexts[contain_i] == null)
                    {
                        return 0;
                    }

                    // Length counts UTF-16 code units, so a character outside the Basic
                    // Multilingual Plane counts as 2.
                    return (uint)containTexts[contain_i].Length;
                }
                catch (Exception e)
                {
                    string err = string.Format("Exception : {0}, type = {1}, texttype= {2}, size = {3}", 
                                            e, type, contain_i, containTexts.Count);
                    Logger.Error(err);
                    return 0;
                }
            }

            // A slot past the end of the list is logged at debug level only and also yields 0, so
            // callers cannot tell missing, null and empty text apart.
            string debug = string.Format("containTexts doesn't contain the content, type = {0}, texttype= {1}, size = {2}",
                                        type, contain_i, containTexts.Count);
            Logger.Debug(debug);

            return 0;
        }

        /// <summary>
        /// The t_GetText
        /// </summary>
        /// <param name="text">The text<see cref="string"/></param>
        /// <param name="Length">The Length<see cref="int"/></param>
        /// <param name="type">The type<see cref="TextType"/></param>
        /// <returns>The <see cref="bool"/></returns>
        protected bool t_GetText(ref string text, ref int Length, TextType type)
        {
            // Values outside Title up to but not including Max are rejected before any indexing;
            // this early return, unlike the later failure paths, leaves Length unchanged.
            if (type < TextType.Title || type >= TextType.Max)
                return false;

            int contain_i = (int)type;
            // An index below Count goes on to the slot; anything else falls through to the debug
            // log at the end.
            if (contain_i < containTexts.Count)
            {
                try
                {
                    if (containTexts[contain_i] != null)
                    {
                        // A Length shorter than the text truncates to the first Length characters
                        // and keeps Length as passed; a negative Length makes Substring throw,
                        // which the catch turns into Length 0 and false.
                        if (Length < containTexts[contain_i].Length)
                            text = containTexts[contain_i].Substring(0, Length);
                        else
                        {
                            // Otherwise the whole text is returned and Length is set to its real
                            // size, so on success Length always ends as the number of characters
                            // handed back.
                            text = containTexts[contain_i];
                            Length = containTexts[contain_i].Length;

                        }
                        return true;
                    }

                    // A null slot returns false with Length 0 and leaves text as the caller passed
                    // it.
                    Length = 0;
                    return false;
                }
                catch (Exception e)
                {
                    // The message records the exception, the requested type, its index and the
                    // list size to help trace out-of-range requests.
                    string err = string.Format("Exception : {0}, type = {1}, texttype= {2}, size = {3}",
                                            e, type, contain_i, containTexts.Count);
                    Logger.Error(err);

                    // Every failure after the range check sets Length to 0, so callers can read 0
                    // as nothing returned.
                    Length = 0;
                    return false;
                }
            }

            string debug = string.Format("containTexts doesn't contain the content, type = {0}, texttype= {1}, size = {2}",
                                        type, contain_i, containTexts.Count);
            Logger.Debug(debug);
            Length = 0;

            return false;
        }

        /// <summary>
        /// The Clone
        /// </summary>
        /// <returns>The <see cref="object"/></returns>
        public object Clone()
        {
            // Starts from a blank instance and copies every field; the value fields are plain
            // copies, while each list is rebuilt so later changes to either object do not reach
            // the other.
            ProgramData cloneData = new ProgramData();

            cloneData.serviceId = this.serviceId;
            cloneData.eventId = this.eventId;
            cloneData.starttime = this.starttime;
            cloneData.duration = this.duration;
            cloneData.utcStarttime = this.utcStarttime;
            cloneData.utcDuration = this.utcDuration;
            cloneData.eitTableId = this.eitTableId;
            cloneData.eitNumber = this.eitNumber;
            cloneData.free_ca_mode = this.free_ca_mode;
            cloneData.language = this.language;
            cloneData.running_state = this.running_state;
            cloneData.DescriptorRawDataLength = this.DescriptorRawDataLength;
            cloneData.DescriptorRawDataTableId = this.DescriptorRawDataTableId;
            cloneData.TransportStreamId = this.TransportStreamId;
            cloneData.OriginalNetworkId = this.OriginalNetworkId;
            cloneData.guidanceType = this.guidanceType;
            cloneData.PDSD = this.PDSD;
            cloneData.ServiceProfile = this.ServiceProfile;
            cloneData.ShortTextLen = this.ShortTextLen;

            // A new list with the same string entries; strings cannot change, so sharing the
            // entries does not link the two objects.
            cloneData.containTexts = new List<string>(this.containTexts);

            cloneData.programCRID = this.programCRID;
            // The list constructor throws ArgumentNullException on null, and the constructor never
            // fills seriesCRID, recdCRID, Contents, Users or the event item list, so Clone needs
            // all of them set first; a null ProgComp likewise throws NullReferenceException below.
            cloneData.seriesCRID = new List<string>(this.seriesCRID);
            cloneData.recdCRID = new List<string>(this.recdCRID);

            cloneData.DescriptorRawDataBuffer = this.DescriptorRawDataBuffer;

            // Component data is copied through its own Clone; the as cast yields null if that
            // Clone returns some other type.
            cloneData.ProgComp = this.ProgComp.Clone() as ProgramComponentData;

            cloneData.Contents = new List<ushort>(this.Contents);
            cloneData.Users = new List<ushort>(this.Users);

            // Each event item is cloned on its own and the results are collected in the same
            // order; an item whose Clone result is not an EventItem makes the cast throw
            // InvalidCastException.
            cloneData.extended_event_item_vector = this.extended_event_item_vector.Select(item => (EventItem)item.Clone()).ToList();

            // EpgRawState is assigned directly, like ServiceProfile above, with no Clone call.
            cloneData.EpgRawState = this.EpgRawState;

            // Returned as object, so callers cast the result back to ProgramData.
            return cloneData;
        }
    };
}
