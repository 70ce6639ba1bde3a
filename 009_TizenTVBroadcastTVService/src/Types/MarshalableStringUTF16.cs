/*
 * Wraps a string for marshalling as UTF-16 along with a byte length. Setting Str replaces the
 * inner StringUTF16Wrapper and stores two bytes per UTF-16 code unit in length, so "abc" gives 6.
 * The length and str fields carry Tag attributes with their matching StringTag entries.
 */
using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    [Serializable]
    public class StringUTF16Wrapper
    {
        private String str;
        public StringUTF16Wrapper(String str) => Str = str;
        public StringUTF16Wrapper()
        {
        }

        public String Str
        {
            get
            {
                return str;
            }

            set
            {
                str = value;
            }
        }
    }

    [Serializable]
    public class MarshalableStringUTF16
    {
        public enum StringTag
        {
            Length,
            String
        };

        [Tag(StringTag.Length)]
        private int length;

        [Tag(StringTag.String)]
        private StringUTF16Wrapper str;


        public MarshalableStringUTF16(String str) => Str = str;

        public MarshalableStringUTF16()
        {
        }

        public int Length
        {
            get
            {
                return length;
            }
        }

        public String Str
        {
            get
            {
                return str.Str;
            }

            set
            {
                str = new StringUTF16Wrapper(value);
                // This counts UTF-16 code units, not characters, so a surrogate pair adds 4. The
                // length is refreshed only through this setter.
                length = value.Length * 2;
            }
        }
    }
}
