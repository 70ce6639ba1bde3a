/*
 * Defines four descriptor records that carry PIDs, component tags and related codes: TCTTX with a
 * magazine and a page, TCSBT with ten parallel slots, TCHybridSBT with a single set of such
 * values, and TCISDBText with a seven-byte region. Each class has a FlagEqual method that compares
 * a chosen subset of its fields and skips the dummy members. Array-backed properties keep a
 * fixed-length internal array and copy incoming values into it instead of replacing it. Several
 * properties are private, so only the class's own constructor and FlagEqual read or write them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class TCTTX
    {
        private ELanguageCode _LanguageTag;
        private ESBTType _Type;
        private Byte _magazine;
        private Byte _page;
        /// <summary>
        /// Initializes through the properties; magazine, page and pid start at their all-ones
        /// values (0xFF, 0xFF, 0xFFFF) and the remaining fields at 0 or undefined.
        /// </summary>
        public TCTTX()
        {
            language = ELanguageCode.LANGUAGE_CODE_UNDEFINED;
            type = ESBTType.SUBTITLE_TYPE_NORMAL;
            magazine = 0xFF;
            page = 0xFF;
            dummy_char = 0;
            pid = 0xFFFF;
            componentTag = 0;
            dummyChar2 = 0;
        }

        public ELanguageCode language
        {
            get { return _LanguageTag; }
            set { _LanguageTag = value; }
        }

        public ESBTType type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public Byte magazine
        {
            get { return _magazine; }
            set { _magazine = value; }
        }

        public Byte page
        {
            get { return _page; }
            set { _page = value; }
        }

        public SByte dummy_char
        {
            get;
            set;
        }

        public UInt16 pid
        {
            get;
            set;
        }

        public Byte componentTag
        {
            get;
            set;
        }

        public SByte dummyChar2
        {
            get;
            set;
        }

        /// <summary>
        /// Returns false at the first differing field among language, type, magazine, page, pid and
        /// componentTag; the dummy fields are ignored, and a null argument throws
        /// NullReferenceException.
        /// </summary>
        public Boolean FlagEqual(TCTTX that)
        {
            if ((this.language != that.language) ||
                (this.type != that.type) ||
                (this.magazine != that.magazine) ||
                (this.page != that.page) ||
                (this.pid != that.pid) ||
                (this.componentTag != that.componentTag))
            {
                return false;
            }
            return true;
        }

    }

    public class TCSBT
    {
        /// <summary>
        /// Fixed slot count for every TCSBT array; FlagEqual indexes slots 0 to 9 and relies on
        /// each array keeping this length.
        /// </summary>
        private const int SIZE_OF_MAX_SBT_SUPPORT_CAPTION = 10;

        private ELanguageCode _LanguageTag;
        private Byte[] _type;
        private UInt16[] _compPageId;
        private UInt16[] _ancPageId;
        private Int16[] _pid;
        private Byte[] _componentTag;
        /// <summary>
        /// Each array is built here and handed to a setter, which allocates the real backing array
        /// and copies into it, so the loop below writes to the backing arrays through the getters.
        /// </summary>
        public TCSBT()
        {
            type = new Byte[SIZE_OF_MAX_SBT_SUPPORT_CAPTION];
            compPageId = new UInt16[SIZE_OF_MAX_SBT_SUPPORT_CAPTION];
            ancPageId = new UInt16[SIZE_OF_MAX_SBT_SUPPORT_CAPTION];
            pid = new Int16[SIZE_OF_MAX_SBT_SUPPORT_CAPTION];
            componentTag = new Byte[SIZE_OF_MAX_SBT_SUPPORT_CAPTION];
            for (int i = 0; i < TCSBT.SIZE_OF_MAX_SBT_SUPPORT_CAPTION; i++)
            {
                type[i] = 0;
                compPageId[i] = 0;
                ancPageId[i] = 0;
                pid[i] = -1;
                componentTag[i] = 0;
            }

            language = ELanguageCode.LANGUAGE_CODE_UNDEFINED;

            dummyShort = 0;
            dummyShort2 = 0;
        }

        public ELanguageCode language
        {
            get { return _LanguageTag; }
            set { _LanguageTag = value; }
        }

        public Byte[] type
        {
            // Returns the backing array itself, so callers can change its slots in place.
            get { return _type; }
            // Copies into the existing backing array instead of replacing it: a 3-element value
            // overwrites slots 0 to 2 and leaves 3 to 9 unchanged, while anything longer than 10
            // throws ArgumentException.
            set
            {
                if (_type == null) _type = new Byte[SIZE_OF_MAX_SBT_SUPPORT_CAPTION];
                value.CopyTo(_type, 0);
            }
        }

        public Int16 dummyShort
        {
            get;
            set;
        }

        /// <summary>
        /// Private, like ancPageId, pid and componentTag, so outside code cannot read or set these
        /// arrays; only the constructor and FlagEqual use them.
        /// </summary>
        private UInt16[] compPageId
        {
            get
            {
                return _compPageId;
            }
            set
            {
                if (_compPageId == null) _compPageId = new UInt16[SIZE_OF_MAX_SBT_SUPPORT_CAPTION];
                value.CopyTo(_compPageId, 0);
            }
        }

        private UInt16[] ancPageId
        {
            get
            {
                return _ancPageId;
            }
            set
            {
                if (_ancPageId == null) _ancPageId = new UInt16[SIZE_OF_MAX_SBT_SUPPORT_CAPTION];
                value.CopyTo(_ancPageId, 0);
            }
        }

        private Int16[] pid
        {
            get
            {
                return _pid;
            }
            set
            {
                if (_pid == null) _pid = new Int16[SIZE_OF_MAX_SBT_SUPPORT_CAPTION];
                value.CopyTo(_pid, 0);
            }
        }

        private Byte[] componentTag
        {
            get
            {
                return _componentTag;
            }
            set
            {
                if (_componentTag == null) _componentTag = new Byte[SIZE_OF_MAX_SBT_SUPPORT_CAPTION];
                value.CopyTo(_componentTag, 0);
            }
        }

        public Int16 dummyShort2 {
            get;
            set;
        }

        /// <summary>
        /// Compares language, then all ten slots of the five arrays, stopping at the first
        /// mismatch; dummyShort and dummyShort2 do not take part.
        /// </summary>
        public Boolean FlagEqual(TCSBT that)
        {
            if (this.language != that.language)
            {
                return false;
            }

            for (int i = 0; i < TCSBT.SIZE_OF_MAX_SBT_SUPPORT_CAPTION; i++)
            {
                if ((this.type[i] != that.type[i]) ||
                    (this.compPageId[i] != that.compPageId[i]) ||
                    (this.ancPageId[i] != that.ancPageId[i]) ||
                    (this.pid[i] != that.pid[i]) ||
                    (this.componentTag[i] != that.componentTag[i]))
                {
                    return false;
                }
            }

            return true;
        }
    }

    public class TCHybridSBT
    {
        private EHybridSBTType _type;
        private UInt16 _pid;
        private UInt16 _compPageId;
        private UInt16 _ancPageId;
        private Byte _magazine;
        private Byte _page;
        private Byte _componentTag;

        /// <summary>
        /// Starts with an invalid type, pid 0xFFFF and every other field at 0.
        /// </summary>
        public TCHybridSBT()
        {
            sbtType = EHybridSBTType.HYBRID_SBT_TYPE_INVALID;
            dummyChar = 0;
            pid = 0xFFFF;
            compPageId = 0;
            ancPageId = 0;
            magazine = 0;
            page = 0;
            componentTag = 0;
            dummyChar2 = 0;

        }

        public EHybridSBTType sbtType
        {
            get { return _type; }
            set { _type = value; }
        }

        public SByte dummyChar
        {
            get;
            set;
        }

        public UInt16 pid
        {
            get { return _pid; }
            set { _pid = value; }
        }

        /// <summary>
        /// This and the following properties are private, so instances built outside the class keep
        /// their constructor defaults for these fields.
        /// </summary>
        private UInt16 compPageId
        {
            get { return _compPageId; }
            set { _compPageId = value; }
        }

        private UInt16 ancPageId
        {
            get { return _ancPageId; }
            set { _ancPageId = value; }
        }

        private Byte magazine
        {
            get { return _magazine; }
            set { _magazine = value; }
        }

        private Byte page
        {
            get { return _page; }
            set { _page = value; }
        }

        private Byte componentTag
        {
            get { return _componentTag; }
            set { _componentTag = value; }
        }

        private SByte dummyChar2
        {
            get;
            set;
        }

        /// <summary>
        /// Compares type, pid, both page IDs, magazine, page and componentTag; the two dummy fields
        /// are skipped.
        /// </summary>
        public Boolean FlagEqual(TCHybridSBT that)
        {
            if ((this.sbtType != that.sbtType) ||
                (this.pid != that.pid) ||
                (this.compPageId != that.compPageId) ||
                (this.ancPageId != that.ancPageId) ||
                (this.magazine != that.magazine) ||
                (this.page != that.page) ||
                (this.componentTag != that.componentTag))
            {
                return false;
            }

            return true;
        }
    }

    public class TCISDBText
    {
        private const int SIZE_OF_JPN_REGION = 7;

        private ELanguageCode _LanguageTag;
        private Byte[] _region;
        private Byte _componentTag;
        /// <summary>
        /// A byte-sized tag distinct from _LanguageTag, which differs only in case and holds an
        /// ELanguageCode; they back languageTag and language respectively.
        /// </summary>
        private Byte _languageTag;
        private UInt16 _pid;

        /// <summary>
        /// pid starts at 0xFFFF and the language undefined, and region becomes seven zero bytes,
        /// which the setter copies into a fresh backing array.
        /// </summary>
        public TCISDBText()
        {
            language = ELanguageCode.LANGUAGE_CODE_UNDEFINED;
            componentTag = 0;
            languageTag = 0;
            pid = 0xFFFF;
            region = new Byte[SIZE_OF_JPN_REGION];
            for (int i = 0; i < SIZE_OF_JPN_REGION; i++)
            {
                region[i] = 0;
            }
        }

        public ELanguageCode language
        {
            get { return _LanguageTag; }
            set { _LanguageTag = value; }
        }

        public Byte componentTag
        {
            get { return _componentTag; }
            set { _componentTag = value; }
        }

        public Byte languageTag
        {
            get { return _languageTag; }
            set { _languageTag = value; }
        }

        public UInt16 pid
        {
            get { return _pid; }
            set { _pid = value; }
        }

        public Byte[] region
        {
            get
            {
                return _region;
            }
            // Same copy-in rule as TCSBT: up to seven bytes overwrite from index 0, and longer
            // input throws ArgumentException.
            set
            {
                if (_region == null) _region = new Byte[SIZE_OF_JPN_REGION];
                value.CopyTo(_region, 0);
            }
        }

        /// <summary>
        /// Ordering looks only at componentTag, so descriptors with tags 3 and 5 compare as 3 &lt;
        /// 5 whatever their other fields hold; C# requires &lt; and &gt; to be declared as a pair.
        /// </summary>
        public static bool operator >(TCISDBText lhs, TCISDBText rhs)
        {
            return lhs.componentTag > rhs.componentTag;
        }

        public static bool operator <(TCISDBText lhs, TCISDBText rhs)
        {
            return lhs.componentTag < rhs.componentTag;
        }

        /// <summary>
        /// Checks language, componentTag, languageTag and pid, but not region; == is not
        /// overloaded, so it still compares references.
        /// </summary>
        public Boolean FlagEqual(TCISDBText that)
        {
            if ((this.language != that.language) ||
                (this.componentTag != that.componentTag) ||
                (this.languageTag != that.languageTag) ||
                (this.pid != that.pid)
                )
            {
                return false;
            }
            return true;
        }
    }
}
