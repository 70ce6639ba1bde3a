/*
 * Describes one video stream by its packet identifiers and encoding, following the same pattern as
 * the audio type. It sets defaults that mark fields unset and has a field-by-field copy
 * constructor that Clone uses. Equality is by value in operator ==, which Equals delegates to.
 */
using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class TSVideo : ICloneable
    {
        public enum Tag
        {
            TAG_VIDEOPID = 0,
            TAG_VIDEOENCODETYPE,
            TAG_PCR
        };

        [Tag(Tag.TAG_VIDEOPID)]
        private ushort _videoPid;

        [Tag(Tag.TAG_VIDEOENCODETYPE)]
        private EVideoEncodeType _encodeType;

        [Tag(Tag.TAG_PCR)]
        private ushort _pcrPid;

        /// <summary>
        /// Assigns through the properties rather than the fields; both identifiers start at 65535,
        /// matching Initialize, so a new instance equals a reset one.
        /// </summary>
        public TSVideo()
        {
            videoPid   = ushort.MaxValue;
            encodeType = EVideoEncodeType.VIDEO_ENCODE_TYPE_UNKNOWN;
            pcrPid     = ushort.MaxValue;
        }

        /// <summary>
        /// Throws NullReferenceException if that is null; all three values are value types, so the
        /// copy shares no state with its source.
        /// </summary>
        public TSVideo(TSVideo that)
        {
            videoPid    = that.videoPid;
            encodeType  = that.encodeType;
            pcrPid      = that.pcrPid;
        }

        public ushort videoPid
        {
            get { return _videoPid; }
            set { _videoPid = value; }
        }

        public EVideoEncodeType encodeType
        {
            get { return _encodeType; }
            set { _encodeType = value; }
        }

        public ushort pcrPid
        {
            get { return _pcrPid; }
            set { _pcrPid = value; }
        }

        public bool Initialize()
        {
            videoPid   = UInt16.MaxValue;
            encodeType = EVideoEncodeType.VIDEO_ENCODE_TYPE_UNKNOWN;
            pcrPid     = UInt16.MaxValue;

            return true;
        }

        /// <summary>
        /// The reference check first makes null == null true, and a single null returns false
        /// before any property is read; otherwise all three fields must match.
        /// </summary>
        public static bool operator ==(TSVideo lhs, TSVideo rhs)
        {
            if (ReferenceEquals(lhs, rhs))
            {
                return true;
            }
            if (ReferenceEquals(lhs, null) || ReferenceEquals(rhs, null))
            {
                return false;
            }
            if (lhs.videoPid == rhs.videoPid && 
                lhs.encodeType == rhs.encodeType && 
                lhs.pcrPid == rhs.pcrPid)
            {
                return true;
            }
            return false;
        }

        public static bool operator !=(TSVideo lhs, TSVideo rhs)
        {
            return !(lhs == rhs);
        }

        public object Clone()
        {
            return new TSVideo(this);
        }

        /// <summary>
        /// Null or any object that is not a TSVideo gives false; otherwise the field comparison in
        /// operator == decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is TSVideo))
            {
                return false;
            }

            TSVideo copy = obj as TSVideo;

            return this == copy;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = videoPid.GetHashCode();
                hash = hash * 31 + encodeType.GetHashCode();
                hash = hash * 31 + pcrPid.GetHashCode();
                return hash;
            }
        }
    }
}
