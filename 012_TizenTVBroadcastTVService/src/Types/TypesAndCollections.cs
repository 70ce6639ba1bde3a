/*
 * Defines data types for a TV broadcast service. TvMode pairs an antenna mode with a service mode
 * and compares by value. The two marshalable string classes keep a byte length in step with their
 * text whenever Str is set. TagAttribute marks fields with a short number taken from a per-type
 * Tag enum. ValueWrapper pairs a raw pointer with the Type it is read as.
 */
using System;
using System.Diagnostics;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class TvMode
    {
        /// <summary>
        /// The members get the values 0 and 1 in declaration order, and TagAttribute stores those
        /// numbers on the fields below, so reordering them renumbers the tags.
        /// </summary>
        public enum Tag
        {
            AntennaMode,
            ServiceMode,
        };

        [TagAttribute(Tag.AntennaMode)]
        private AntennaMode _antennaMode;
        [TagAttribute(Tag.ServiceMode)]
        private ServiceMode _serviceMode;

        /// <summary>
        /// Assigns through the properties, so a default TvMode is Undefined/Unknown rather than
        /// whatever the enums' zero values are.
        /// </summary>
        public TvMode()
        {
            antennaMode = AntennaMode.Undefined;
            serviceMode = ServiceMode.Unknown;
        }

        public TvMode(AntennaMode AntennaMode, ServiceMode ServiceMode)
        {
            antennaMode = AntennaMode;
            serviceMode = ServiceMode;
        }

        /// <summary>
        /// Copies both enum values, so the new object shares no state with that; a null argument
        /// throws NullReferenceException.
        /// </summary>
        public TvMode(TvMode that)
        {
            antennaMode = that.antennaMode;
            serviceMode = that.serviceMode;
        }


        //
        // Properties
        //
        public AntennaMode antennaMode
        {
            get
            {
                return _antennaMode;
            }
            set
            {
                _antennaMode = value;
            }
        }

        public ServiceMode serviceMode
        {
            get
            {
                return _serviceMode;
            }
            set
            {
                _serviceMode = value;
            }
        }


        /// <summary>
        /// Packs the antenna mode's low 8 bits into bits 16–23 and the service mode's low 16 bits
        /// into bits 0–15. For example, underlying values 2 and 5 give (2 &lt;&lt; 16) | 5 =
        /// 131077. Bits above those masks are dropped, so two different pairs can share an id.
        /// </summary>
        public UInt64 GetId()
        {
            return ((UInt64)this.antennaMode & 0xFF) << 16 | ((UInt64)this.serviceMode & 0xFFFF);
        }


        /// <summary>
        /// Reference identity is checked first so that two nulls compare equal; a single null then
        /// compares unequal. Equality compares both enum fields directly, not GetId, so pairs whose
        /// ids collide still differ.
        /// </summary>
        public static bool operator ==(TvMode lhs, TvMode rhs)
        {
            if (ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            if (ReferenceEquals(lhs, null) || ReferenceEquals(rhs, null))
            {
                return false;
            }

            if (lhs.antennaMode == rhs.antennaMode &&
                lhs.serviceMode == rhs.serviceMode)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool operator !=(TvMode lhs, TvMode rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// A null or non-TvMode argument fails the is test and returns false; otherwise the check
        /// is delegated to the == operator.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj is TvMode)
            {
                return this == (TvMode)obj;
            }

            return false;
        }

        /// <summary>
        /// Built from GetId, so equal pairs hash alike. Changing either mode while the object is a
        /// key in a hashed collection changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            return GetId().GetHashCode();
        }
    }


    // MarshalableString can be interpreted by the IDL Transpiler.
    // When marshalling the Length is updated by the IDL transpiler.
    public class MarshalableStringUTF8
    {
        public enum StringTag
        {
            Length,
            String
        };

        /// <summary>
        /// The length is tagged 0 and the string is tagged 1, following StringTag.
        /// </summary>
        [Tag(StringTag.Length)]
        private Int32 length;

        [Tag(StringTag.String)]
        private string str;

        /// <summary>
        /// Goes through the Str setter so that length is computed. The parameterless constructor
        /// leaves str null and length 0.
        /// </summary>
        public MarshalableStringUTF8(string str)
        {
            Str = str;
        }

        public MarshalableStringUTF8()
        {
        }

        /// <summary>
        /// Read-only; it changes only when Str is assigned.
        /// </summary>
        public Int32 Length
        {
            get
            {
                return length;
            }
        }

        public string Str
        {
            get
            {
                return this.str;
            }
            // Counts encoded UTF-8 bytes, not characters: "abc" gives 3 and "é" gives 2. A null
            // value makes GetByteCount throw ArgumentNullException after str has already been set.
            set
            {
                this.str = value;
                // This is required for marshalling; it sets the string length.
                this.length = System.Text.Encoding.UTF8.GetByteCount(this.str);
            }
        }

    }

    // MarshalableString can be interpreted by the IDL Transpiler.
    // When marshalling the Length is updated by the IDL transpiler.
    public class MarshalableStringUTF16
    {
        public enum StringTag
        {
            Length,
            String
        };

        [Tag(StringTag.Length)]
        private Int32 length;

        [Tag(StringTag.String)]
        private StringUTF16Wrapper str;

        /// <summary>
        /// Like the UTF-8 class, this routes through Str so the byte length is filled in.
        /// </summary>
        public MarshalableStringUTF16(string str)
        {
            Str = str;
        }

        public MarshalableStringUTF16()
        {
        }

        public Int32 Length
        {
            get
            {
                return length;
            }
        }

        /// <summary>
        /// Reads through the wrapper, so Str must have been set first; after the parameterless
        /// constructor str is null.
        /// </summary>
        public string Str
        {
            get
            {
                return this.str.Str;
            }
            // The length is the UTF-16 byte count, two bytes per char: "abc" gives 6, and a
            // surrogate pair counts as two chars, giving 4.
            set
            {
                this.str = new StringUTF16Wrapper(value);
                // This is required for marshalling; it sets the string length.
                this .length = value.Length * 2;
            }
        }

    }

    /// <summary>
    /// A plain holder with no length bookkeeping; StringUTF16Wrapper is the same shape and is what
    /// MarshalableStringUTF16 stores.
    /// </summary>
    public class StringUTF8Wrapper
    {
        private string str;

        public StringUTF8Wrapper(string str)
        {
            Str = str;
        }

        public StringUTF8Wrapper()
        {
        }

        public string Str
        {
            get
            {
                return this.str;
            }
            set
            {
                this.str = value;
            }
        }

    }

    public class StringUTF16Wrapper
    {
        private string str;

        public StringUTF16Wrapper(string str)
        {
            Str = str;
        }

        public StringUTF16Wrapper()
        {
        }

        public string Str
        {
            get
            {
                return this.str;
            }
            set
            {
                this.str = value;
            }
        }
    }

    /// <summary>
    /// Each typed constructor casts its enum member to Int16, so the stored tag is the member's
    /// numeric value. Supporting a new tagged type needs its own overload here.
    /// </summary>
    public class TagAttribute : Attribute
    {
        /// <summary>
        /// Hidden from the debugger view; the value is read through the Tag property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short tag;

        public TagAttribute()
        {
        }


        public TagAttribute(Int16 tag)
        {
            Tag = tag;
        }


        public TagAttribute(CommonTag tag)
        {
            Tag = (Int16)tag;
        }


        public TagAttribute(ProgramData.Tag tag)
        {
            Tag = (Int16)tag;
        }

        public TagAttribute(MarshalableStringUTF8.StringTag tag)
        {
            Tag = (Int16)tag;
        }

        public TagAttribute(MarshalableStringUTF16.StringTag tag)
        {
            Tag = (Int16)tag;
        }

        public TagAttribute(CriteriaHelper.Tag tag)
        {
            Tag = (Int16)tag;
        }

        public TagAttribute(ServiceData.Tag tag)
        {
            Tag = (Int16)tag;
        }

        public TagAttribute(TvMode.Tag tag)
        {
            Tag = (Int16)tag;
        }

        public TagAttribute(EventItem.Tag tag)
        {
            Tag = (Int16)tag;
        }

        public TagAttribute(Component.Tag tag)
        {
            Tag = (Int16)tag;
        }

        public TagAttribute(ProgramComponentData.Tag tag)
        {
            Tag = (Int16)tag;
        }

        public TagAttribute(RectangleInformation.Tag tag)
        {
            Tag = (Int16)tag;
        }

        public TagAttribute(AudioInformation.Tag tag)
        {
            Tag = (Int16)tag;
        }

        public TagAttribute(VideoInformation.Tag tag)
        {
            Tag = (Int16)tag;
        }

        public TagAttribute(HybridSBT.Tag tag)
        {
            Tag = (Int16)tag;
        }

        public short Tag
        {
            get => this.tag;
            set => this.tag = value;
        }
    }

    //Wrapper class used to Unmarshal  the void pointer value.
    internal class ValueWrapper
    {
        /// <summary>
        /// The pointer is stored exactly as given; this class never dereferences or frees it, and
        /// ValueType records what type it is to be read as.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private unsafe void* value;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Type valueType;

        public unsafe ValueWrapper(void* val, Type type)
        {
            Value = val;
            ValueType = type;
        }

        public unsafe void* Value
        {
            get => this.value;
            set => this.value = value;
        }

        public Type ValueType
        {
            get => this.valueType;
            set => this.valueType = value;
        }
    }
}
