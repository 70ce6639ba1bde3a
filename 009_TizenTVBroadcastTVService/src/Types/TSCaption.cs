/*
 * Holds one closed-caption item as a caption type plus a byte payload; each field carries a
 * TagAttribute with its Tag number, and a new instance starts with the undefined type and an empty
 * list.
 */
using Tizen.TV.Broadcast.Common;
using Tizen.TV.Broadcast.TVService.Extensions;
using Tizen.TV.Broadcast.TVService.Types;
using System.Collections.Generic;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class TSCaption
    {
        public enum Tag {
            TAG_TYPE = 0,
            TAG_DATA,
        }

        [TagAttribute(Tag.TAG_TYPE)]
        private EClosedCaptionType _type;
        [TagAttribute(Tag.TAG_DATA)]
        private List<byte> _data;

        public TSCaption() {
            _type = EClosedCaptionType.CLOSED_CAPTION_TYPE_UNDEFINED;
            _data = new List<byte>();
        }

        #region Property

        /// <summary>
        /// Gets or sets the type of ClosedCaption
        /// </summary>
        public EClosedCaptionType type {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Gets or sets Data
        /// </summary>
        public List<byte> data {
            get { return _data; }
            // Stores the given reference, not a copy, so the caller and this object share one
            // list.
            set { _data = value; }
        }
        #endregion
    }
}
