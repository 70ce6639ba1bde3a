/*
 * Pairs an antenna mode with a service mode, compares two pairs by value, and packs both modes
 * into one numeric id through GetId. The default constructor sets both modes to their undefined
 * and unknown values, and the copy constructor copies both.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public class TSTvMode
    {
        public enum Tag
        {
            TAG_ANTENNAMODE = 0X00,
            TAG_SERVICEMODE = 0X01
        };

        /// <summary>
        /// Each field carries its Tag value through TagAttribute for marshalling by tag.
        /// </summary>
        [TagAttribute(Tag.TAG_ANTENNAMODE)]
        private EAntennaMode _antennaMode;
        [TagAttribute(Tag.TAG_SERVICEMODE)]
        private EServiceMode _serviceMode;

        public TSTvMode()
        {
            antennaMode = EAntennaMode.ANTENNA_MODE_UNDEFINED;
            serviceMode = EServiceMode.SERVICE_MODE_UNKNOWN;
        }

        public TSTvMode(EAntennaMode AntennaMode, EServiceMode ServiceMode)
        {
            antennaMode = AntennaMode;
            serviceMode = ServiceMode;
        }

        public TSTvMode(TSTvMode that)
        {
            antennaMode = that.antennaMode;
            serviceMode = that.serviceMode;
        }

        public EAntennaMode antennaMode
        {
            get {
                return _antennaMode;
            }

            set {
                _antennaMode = value;
            }
        }

        public EServiceMode serviceMode
        {
            get {
                return _serviceMode;
            }

            set {
                _serviceMode = value;
            }
        }

        /// <summary>
        /// The antenna mode's low 8 bits go to bits 16-23 and the service mode's low 16 bits to
        /// bits 0-15. For example, antenna 2 and service 0x0105 give 0x20000 | 0x0105 = 0x20105.
        /// Higher bits of either mode are dropped, so modes that differ only there share an id.
        /// </summary>
        public ulong GetId()
        {
            return ((((ulong)antennaMode) & 0x00ff) << 16) | (((ulong)serviceMode) & 0xffff);
        }

        /// <summary>
        /// Compares both modes member by member. Equals routes through this operator after a type
        /// check, and a null argument or another type is never equal.
        /// </summary>
        public static bool operator ==(TSTvMode lhs, TSTvMode rhs)
        {
            if (ReferenceEquals(lhs, rhs))
                return true;
            if (ReferenceEquals(lhs, null) || ReferenceEquals(rhs, null))
                return false;
            return lhs.antennaMode == rhs.antennaMode && lhs.serviceMode == rhs.serviceMode;
        }

        public static bool operator !=(TSTvMode lhs, TSTvMode rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            if (obj is TSTvMode)
                return (this == (TSTvMode)obj);

            return false;
        }

        public override int GetHashCode()
        {
            return GetId().GetHashCode();
        }
    }
}
