/*
 * Identifies a barker channel by three 16-bit ids and compares two locators by value over all
 * three. Every id starts at 0xFFFF. Each backing field carries its matching Tag value through
 * TagAttribute, so the ids can be marshalled by tag.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public class TSBarkerChannelLocator
    {
        public enum Tag
        {
            TAG_ONID = 0X00,
            TAG_TSID = 0X01,
            TAG_TPID = 0X02
        };

        [TagAttribute(Tag.TAG_ONID)]
        private ushort _onid;
        [TagAttribute(Tag.TAG_TSID)]
        private ushort _tsid;
        [TagAttribute(Tag.TAG_TPID)]
        private ushort _tpid;

        /// <summary>
        /// 0xFFFF is the largest ushort, so a new locator equals only another new one or one set to
        /// the same three values.
        /// </summary>
        public TSBarkerChannelLocator()
        {
            _onid = 0xFFFF;
            _tsid = 0xFFFF;
            _tpid = 0xFFFF;
        }

        /// <summary>
        /// Delegates to Equals on lhs, so the comparison is by the three ids rather than by
        /// reference.
        /// </summary>
        public static bool operator ==(TSBarkerChannelLocator lhs, TSBarkerChannelLocator rhs)
        {
            if (ReferenceEquals(lhs, null))
                return ReferenceEquals(rhs, null);
            return lhs.Equals(rhs);
        }

        public static bool operator !=(TSBarkerChannelLocator lhs, TSBarkerChannelLocator rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            // A null argument or another type gives false; otherwise all three ids must match.
            if (!(obj is TSBarkerChannelLocator))
                return false;

            TSBarkerChannelLocator lhs = obj as TSBarkerChannelLocator;

            return onid == lhs.onid && tsid == lhs.tsid && tpid == lhs.tpid;
        }

        public override int GetHashCode()
        {
            return (_onid << 16) ^ (_tsid << 8) ^ _tpid;
        }

        public ushort onid
        {
            get {
                return _onid;
            }

            set {
                _onid = value;
            }
        }

        public ushort tsid
        {
            get {
                return _tsid;
            }

            set {
                _tsid = value;
            }
        }

        public ushort tpid
        {
            get {
                return _tpid;
            }

            set {
                _tpid = value;
            }
        }
    }
}
