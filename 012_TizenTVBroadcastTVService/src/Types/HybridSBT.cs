/*
 * Describes where one signalling based trigger is found: its type, a PID, composition and
 * ancillary page ids, magazine and page numbers and a component tag, each held in a Tag-marked
 * field behind a read-write property. A new instance starts out with type Invalid, PID 65535 and
 * every other value zero. The == and != operators compare the fields one by one, and Equals routes
 * through == after a type check, so all three give the same answer for two non-null locators.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// The class contains all the information to locate a specific Signaling Based Trigger(SBT).
    /// </summary>
    public class HybridSBT
    {
        /// <summary>
        /// @internal HybridSBT tag.
        /// </summary>
        public enum Tag
        {
            /// <summary>
            /// @internal sbtType Tag
            /// </summary>
            SBTType,
            /// <summary>
            /// @internal PID Tag
            /// </summary>
            PID,
            /// <summary>
            /// @internal CompositionPageID Tag
            /// </summary>
            CompositionPageID,
            /// <summary>
            /// @internal AncillaryPageID Tag
            /// </summary>
            AncillaryPageID,
            /// <summary>
            /// @internal MagazineNumber Tag
            /// </summary>
            MagazineNumber,
            /// <summary>
            /// @internal PageNumber Tag
            /// </summary>
            PageNumber,
            /// <summary>
            /// @internal ComponentTag Tag
            /// </summary>
            ComponentTag,
        };

        /// <summary>
        /// Defines the _sbtType
        /// </summary>
        [Tag(Tag.SBTType)]
        public EHybridSBTType _sbtType;

        /// <summary>
        /// Defines the _pid
        /// </summary>
        [Tag(Tag.PID)]
        private ushort _pid;

        /// <summary>
        /// Defines the _compPageId
        /// </summary>
        [Tag(Tag.CompositionPageID)]
        private ushort _compPageId;

        /// <summary>
        /// Defines the _ancPageId
        /// </summary>
        [Tag(Tag.AncillaryPageID)]
        private ushort _ancPageId;

        /// <summary>
        /// Defines the _magazine
        /// </summary>
        [Tag(Tag.MagazineNumber)]
        private byte _magazine;

        /// <summary>
        /// Defines the _page
        /// </summary>
        [Tag(Tag.PageNumber)]
        private byte _page;

        /// <summary>
        /// Defines the _componentTag
        /// </summary>
        [Tag(Tag.ComponentTag)]
        private byte _componentTag;

        /// <summary>
        /// The constructor of the  <see cref="HybridSBT" /> class.
        /// </summary>
        public HybridSBT()
        {
            // 65535 is the largest value a ushort can hold, so a fresh locator never compares
            // equal to one whose PID was set to any lower value.
            sbtType = EHybridSBTType.Invalid;
            pid = 65535;
            compPageId = 0;
            ancPageId = 0;
            magazine = 0;
            page = 0;
            componentTag = 0;
        }

        /// <summary>
        /// Saving sbtType
        /// </summary>
        public EHybridSBTType sbtType { get { return _sbtType; } set { _sbtType = value; } }

        /// <summary>
        /// Saving pid
        /// </summary>
        public ushort pid { get { return _pid; } set { _pid = value; } }

        /// <summary>
        /// Saving compPageId
        /// </summary>
        public ushort compPageId { get { return _compPageId; } set { _compPageId = value; } }

        /// <summary>
        /// Saving ancPageId
        /// </summary>
        public ushort ancPageId { get { return _ancPageId; } set { _ancPageId = value; } }

        /// <summary>
        /// Saving magazine
        /// </summary>
        public byte magazine { get { return _magazine; } set { _magazine = value; } }

        /// <summary>
        /// Saving page
        /// </summary>
        public byte page { get { return _page; } set { _page = value; } }

        /// <summary>
        /// Saving componentTag
        /// </summary>
        public byte componentTag { get { return _componentTag; } set { _componentTag = value; } }

        /// <summary>
        /// The equal operator
        /// </summary>
        public static bool operator ==(HybridSBT lhs, HybridSBT rhs)
        {
            // Both operands must be non-null: the first member access on a null side throws
            // NullReferenceException. The && chain stops at the first differing field, e.g. two
            // locators with different sbtType return false without reading their PIDs.
            return (lhs.sbtType == rhs.sbtType) &&
                (lhs.pid == rhs.pid) &&
                (lhs.compPageId == rhs.compPageId) &&
                (lhs.ancPageId == rhs.ancPageId) &&
                (lhs.magazine == rhs.magazine) &&
                (lhs.page == rhs.page) &&
                (lhs.componentTag == rhs.componentTag);
        }

        /// <summary>
        /// The not equal operator
        /// </summary>
        public static bool operator !=(HybridSBT lhs, HybridSBT rhs)
        {
            // Defined as the negation of ==, so it carries the same non-null rule.
            return !(lhs == rhs);
        }

        /// <summary>
        /// The method verifies the similarity between the given object and the present instance of SBT class, SBTLocator class.
        /// </summary>
        public override bool Equals(object obj)
        {
            // The is test is false for null and for other types, so Equals(null) returns false
            // instead of reaching the operator and throwing.
            if (obj is HybridSBT)
            {
                return this == (HybridSBT)obj;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This method is used to return the hash code of the object.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }
}
