/*
 * Holds a string for marshalling as UTF-8 together with its encoded byte count, which the Str
 * setter recomputes on each assignment through Encoding.UTF8.GetByteCount. The length and str
 * fields carry Tag attributes with their matching StringTag entries.
 */
using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    [Serializable]
    public class StringUTF8Wrapper
    {
        private String str;
        public StringUTF8Wrapper(String str) => Str = str;
        public StringUTF8Wrapper()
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
    public class MarshalableStringUTF8
    {
        public enum StringTag
        {
            Length,
            String
        };

        [Tag(StringTag.Length)]
        private int length;

        [Tag(StringTag.String)]
        private string str;


        public MarshalableStringUTF8(String str) => Str = str;

        public MarshalableStringUTF8()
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
                return str;
            }

            set
            {
                str = value;
                // This is a byte count, not a character count: "héllo" gives 6 because é takes two
                // bytes in UTF-8.
                length = System.Text.Encoding.UTF8.GetByteCount(str);
            }
        }
    }
}
