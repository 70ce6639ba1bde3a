/*
 * Holds broadcast event data as mutable records that callers fill through properties and duplicate
 * with Clone. EventItem keeps two fixed 512-byte buffers with separately stored lengths. Component
 * carries one component's tag, type, sound, quality and text, and ProgramComponentData groups
 * Component lists into four slots. The array setters copy into arrays the object already owns
 * rather than replacing them, and Clone builds a new object whose arrays are filled separately
 * from the source's.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class EventItem
    {
        /// <summary>
        /// Size of both byte buffers; a value longer than 512 bytes makes the setters' Array.CopyTo
        /// throw ArgumentException.
        /// </summary>
        private const int MAX_EVENT_ITEM_LENGTH = 512;

        [Tag(Tag.Item)]
        private byte[] _item = new byte[MAX_EVENT_ITEM_LENGTH];

        /// <summary>
        /// Kept apart from the buffer and never checked against it; since the buffer is always 512
        /// bytes, this count is what says how many bytes are meaningful.
        /// </summary>
        [Tag(Tag.ItemLength)]
        private ushort _itemLength;

        [Tag(Tag.ItemDesc)]
        private byte[] _itemDesc = new byte[MAX_EVENT_ITEM_LENGTH];

        [Tag(Tag.ItemDescLength)]
        private ushort _itemDescLength;

        /// <summary>
        /// Allocates fresh buffers and zeroes every byte, so a new item reads as empty with both
        /// lengths 0.
        /// </summary>
        public EventItem()
        {
            _item = new byte[MAX_EVENT_ITEM_LENGTH];
            _itemLength = 0;
            _itemDesc = new byte[MAX_EVENT_ITEM_LENGTH];
            _itemDescLength = 0;
            for (int i = 0; i < MAX_EVENT_ITEM_LENGTH; ++i)
            {
                _item[i] = 0;
                _itemDesc[i] = 0;
            }
        }

        /// <summary>
        /// The getter returns the backing array itself, so writes through it change this item. The
        /// setter copies value over the start of the buffer: a 10-byte value overwrites bytes 0 to
        /// 9, leaves 10 to 511 as they were, and does not touch itemLength.
        /// </summary>
        public byte[] item
        {
            get
            {
                return _item;
            }
            set
            {
                if (_item == null)
                {
                    _item = new byte[MAX_EVENT_ITEM_LENGTH];
                }
                value.CopyTo(_item, 0);
            }
        }

        public ushort itemLength
        {
            get
            {
                return _itemLength;
            }

            set
            {
                _itemLength = value;
            }
        }

        /// <summary>
        /// Same copy-in behaviour as item; itemDescLength must be set separately.
        /// </summary>
        public byte[] itemDesc
        {
            get
            {
                return _itemDesc;
            }
            set
            {
                if (_itemDesc == null)
                {
                    _itemDesc = new byte[MAX_EVENT_ITEM_LENGTH];
                }
                value.CopyTo(_itemDesc, 0);
            }
        }

        public ushort itemDescLength
        {
            get
            {
                return _itemDescLength;
            }

            set
            {
                _itemDescLength = value;
            }
        }

        /// <summary>
        /// Because the getters return the backing arrays, CopyTo writes straight into the new
        /// item's own buffers, so the clone shares no array with this one.
        /// </summary>
        public object Clone()
        {
            var eventItem = new EventItem();
            item.CopyTo(eventItem.item, 0);
            eventItem.itemLength = itemLength;
            itemDesc.CopyTo(eventItem.itemDesc, 0);
            eventItem.itemDescLength = itemDescLength;
            return eventItem;
        }
        public enum Tag
        {
            Item,
            ItemLength,
            ItemDesc,
            ItemDescLength
        }
    }

    public class Component
    {
        [Tag(Tag.ComponentTag)]
        private byte _componentTag;

        [Tag(Tag.ComponentType)]
        private byte _componentType;

        [Tag(Tag.MultiSound)]
        private int _multiSound;

        [Tag(Tag.Quality)]
        private int _quality;

        [Tag(Tag.ComponentText)]
        private string _componentText;

        [Tag(Tag.ComponentTextLength)]
        private UInt32 _componentTextLen;

        public Component()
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

        public UInt32 componentTextLen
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
        /// Field-by-field copy; componentText is shared as a reference, and componentTextLen is
        /// copied as given rather than recomputed from the text.
        /// </summary>
        public object Clone()
        {
            var component = new Component();
            component.componentTag = componentTag;
            component.componentType = componentType;
            component.multiSound = multiSound;
            component.quality = quality;
            component.componentText = componentText;
            component.componentTextLen = componentTextLen;
            return component;
        }
        public enum Tag
        {
            ComponentTag,
            ComponentType,
            MultiSound,
            Quality,
            ComponentText,
            ComponentTextLength
        }
    }

    public class ProgramComponentData
    {
        [Tag(Tag.Component)]
        private List<Component>[] _comp = new List<Component>[4];

        public ProgramComponentData()
        {
        }

        /// <summary>
        /// The setter copies list references from value into the existing four-slot array, so the
        /// caller's lists become shared; more than four entries throws, fewer leave the remaining
        /// slots unchanged.
        /// </summary>
        public List<Component>[] comp
        {
            get
            {
                return _comp;
            }
            set
            {
                if (_comp == null)
                {
                    _comp = new List<Component>[4];
                }
                value.CopyTo(_comp, 0);
            }
        }

        public object Clone()
        {
            var programComponentData = new ProgramComponentData();
            // Each non-null slot becomes a new list of cloned Components, so nothing is shared
            // with the source; a null slot stays null via ?.
            for (int i = 0; i < 4; i++)
            {
                programComponentData.comp[i] = comp[i]?.Select(item => (Component)item.Clone()).ToList();
            }
            return programComponentData;
        }
        public enum Tag
        {
            STLItem,
            Component
        }
    }
}
