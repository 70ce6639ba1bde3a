/*
 * Holds the resolution, frequencies, status, scan type and aspect ratio of a displayed signal as
 * plain mutable values, with each private field tagged by its entry in the nested Tag enum. Unlike
 * the audio and video types, it has no copy, clone or equality members, so == and Equals compare
 * references.
 */
namespace Tizen.TV.Broadcast.TVService.Types
{
    public class TSResolution
    {
        /// <summary>
        /// The values run consecutively from 0, so TAG_NEARFREQUENCY, the last of eight entries, is
        /// 7.
        /// </summary>
        public enum Tag
        {
            TAG_HORIZONTAL = 0,
            TAG_VERTICAL,
            TAG_FREQUENCY,
            TAG_HFREQUENCY,
            TAG_STATE,
            TAG_SCANTYPE,
            TAG_ASPECTRATIO,
            TAG_NEARFREQUENCY
        };

        [Tag(Tag.TAG_HORIZONTAL)]
        private uint _horizontal;
        [Tag(Tag.TAG_VERTICAL)]
        private uint _vertical;
        [Tag(Tag.TAG_FREQUENCY)]
        private uint _frequency;
        [Tag(Tag.TAG_HFREQUENCY)]
        private uint _hFrequency;
        /// <summary>
        /// Tagged TAG_STATE, although the field and property are named status.
        /// </summary>
        [Tag(Tag.TAG_STATE)]
        private uint _status;
        [Tag(Tag.TAG_SCANTYPE)]
        private uint _scantype;
        [Tag(Tag.TAG_ASPECTRATIO)]
        private EAspectratioType _aspectratio;
        [Tag(Tag.TAG_NEARFREQUENCY)]
        private bool _nearfreqency;

        /// <summary>
        /// Delegates to Initialize, so the defaults live in one place and a new instance always
        /// matches a reset one.
        /// </summary>
        public TSResolution() => Initialize();

        /// <summary>
        /// Sets every numeric field to 0, aspectratio to unknown and nearfreqency to false; unlike
        /// the audio and video resets, it returns nothing.
        /// </summary>
        public void Initialize()
        {
            horizontal = 0;
            vertical = 0;
            frequency = 0;
            hFrequency = 0;
            status = 0;
            scantype = 0;
            aspectratio = EAspectratioType.ASPECTRATIO_TYPE_UNKNOWN;
            nearfreqency = false;
        }

        public uint horizontal
        {
            get { return _horizontal; }
            set { _horizontal = value; }
        }

        public uint vertical
        {
            get { return _vertical; }
            set { _vertical = value; }
        }

        public uint frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }

        public uint hFrequency
        {
            get { return _hFrequency; }
            set { _hFrequency = value; }
        }

        public uint status
        {
            get { return _status; }
            set { _status = value; }
        }

        public uint scantype
        {
            get { return _scantype; }
            set { _scantype = value; }
        }

        public EAspectratioType aspectratio
        {
            get { return _aspectratio; }
            set { _aspectratio = value; }
        }

        public bool nearfreqency
        {
            get { return _nearfreqency; }
            set { _nearfreqency = value; }
        }
    }
}
