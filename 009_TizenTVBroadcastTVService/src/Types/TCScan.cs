/*
 * Plain data holders describe TV channel scanning: a found channel, a scan summary, a scan option
 * with its value, option criteria, a homing channel locator and a channel to scan. Each class
 * keeps its state in private fields, and each field carries a Tag attribute naming a member of
 * that class's nested Tag enum. Properties and the get/set methods pass values straight through,
 * with no validation or copying. Constructors fill fields with marker values such as 65535 (the
 * UInt16 maximum), -1 or enum members named UNKNOWN, UNDEFINED or MIN. No method depends on any
 * other being called first, except TSScanOptionCriteria.GetId, which reads tvMode.
 */
using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class TSChannelData
    {
        /// <summary>
        /// Holds one member per private field, linked through the Tag attributes below. Members
        /// take the implicit values 0, 1, 2 and so on, so inserting or reordering a member changes
        /// the number of every member after it.
        /// </summary>
        public enum Tag
        {
            TAG_CHANNELNUMBERTEXT, TAG_CHANNELNUMBER, TAG_FREQUENCY, TAG_BANDWIDTH, TAG_SATELITEID, TAG_TRANSPONDERID, TAG_POLARISATION
        };

        /// <summary>
        /// Sets channelNumber to 0xFFFF (65535), the largest UInt16, so it cannot be told apart
        /// from a real channel 65535 by value alone. Frequency starts at 0 here, while the other
        /// classes in this file start it at -1. The satellite and transponder ids are int and start
        /// at -1. The text buffer is a new zero-filled array of 8 sbytes.
        /// </summary>
        public TSChannelData()
        {
            channelNumber = 0xFFFF;
            frequency = 0;
            bandwidth = EBandwidth.BANDWIDTH_UNKNOWN;
            satelliteId = -1;
            transponderId = -1;
            polarisation = EDVBSPolarisation.DVBS_POL_UNKNOWN;
            channelNumberText = new sbyte[8];
        }

        /// <summary>
        /// The setter stores the array reference it is given, so caller and object share one buffer
        /// afterwards. A null value or an array of any length is accepted and replaces the 8-byte
        /// buffer from the constructor.
        /// </summary>
        public sbyte[] channelNumberText
        {
            get
            {
                return _channelNumberText;
            }
            set
            {
                _channelNumberText = value;
            }
        }

        public UInt16 channelNumber
        {
            get
            {
                return _channelNumber;
            }
            set
            {
                _channelNumber = value;
            }
        }


        public int frequency
        {
            get
            {
                return _frequency;
            }
            set
            {
                _frequency = value;
            }
        }



        public EBandwidth bandwidth
        {
            get
            {
                return _bandwidth;
            }
            set
            {
                _bandwidth = value;
            }
        }

        public int satelliteId
        {
            get
            {
                return _satelliteId;
            }
            set
            {
                _satelliteId = value;
            }
        }

        public int transponderId
        {
            get
            {
                return _transponderId;
            }
            set
            {
                _transponderId = value;
            }
        }

        public EDVBSPolarisation polarisation
        {
            get
            {
                return _polarisation;
            }
            set
            {
                _polarisation = value;
            }
        }



        #region Private member variables
        /// <summary>
        /// Each private field is tagged with the matching member of this class's Tag enum. Adding a
        /// field here therefore also needs a new Tag member.
        /// </summary>
        [Tag(Tag.TAG_CHANNELNUMBERTEXT)]
        private sbyte[] _channelNumberText;

        [Tag(Tag.TAG_CHANNELNUMBER)]
        private UInt16 _channelNumber;

        [Tag(Tag.TAG_FREQUENCY)]
        private int _frequency;

        [Tag(Tag.TAG_BANDWIDTH)]
        private EBandwidth _bandwidth;

        [Tag(Tag.TAG_SATELITEID)]
        private int _satelliteId;

        [Tag(Tag.TAG_TRANSPONDERID)]
        private int _transponderId;

        [Tag(Tag.TAG_POLARISATION)]
        private EDVBSPolarisation _polarisation;
        #endregion
    };

    /// <summary>
    /// Carries only a channel count, which starts at 0. The setter accepts any int, negatives
    /// included.
    /// </summary>
    public class TSScanInfo
    {
        public enum Tag
        {
            TAG_NUMBEROFCHANNELS
        };

        public TSScanInfo()
        {
            numberOfChannels = 0;
        }

        public int numberOfChannels
        {
            get
            {
                return _numberOfChannels;
            }
            set
            {
                _numberOfChannels = value;
            }
        }


        #region member variables
        [Tag(Tag.TAG_NUMBEROFCHANNELS)]
        private int _numberOfChannels;
        #endregion
    };

    /// <summary>
    /// Pairs a scan option with an integer value. The option is assigned only in the constructor
    /// and has no setter, so it is fixed for the object's lifetime. The value can be changed
    /// through SetValue.
    /// </summary>
    public class TCScanOption
    {
        public enum Tag
        {
            TAG_ESCANOPTION, TAG_VALUE
        };

        public TCScanOption(EScanOption scanOption)
        {
            _option = scanOption;
            // -1 is the value until SetValue runs. A caller that later stores -1 leaves the object
            // looking the same as one never set.
            _value = -1;
        }

        public int GetValue()
        {
            return _value;
        }

        /// <summary>
        /// Stores any int without a range check.
        /// </summary>
        public void SetValue(int value)
        {
            _value = value;
        }


        public EScanOption GetOption()
        {
            return _option;
        }


        #region member variables
        [Tag(Tag.TAG_ESCANOPTION)]
        private EScanOption _option;

        [Tag(Tag.TAG_VALUE)]
        private int _value;
        #endregion
    };

    /// <summary>
    /// Wraps a single TV mode. The constructor assigns nothing, so _tvMode keeps its default until
    /// the tvMode setter runs.
    /// </summary>
    public class TSScanOptionCriteria
    {
        public enum Tag
        {
            TAG_TVMODE
        };

        public TSScanOptionCriteria()
        {
        }
        public TSTvMode tvMode
        {
            get { return _tvMode; }
            set { _tvMode = value; }
        }

        /// <summary>
        /// Delegates straight to the stored tvMode and reads it as is, so the id reflects whatever
        /// mode was last assigned.
        /// </summary>
        public UInt64 GetId()
        {
            return tvMode.GetId();
        }

        #region private member variables
        [Tag(Tag.TAG_TVMODE)]
        private TSTvMode _tvMode;
        #endregion
    };

    /// <summary>
    /// Describes where a homing channel is found. The default constructor sets all ten fields to
    /// markers: frequency -1, the enum members named UNKNOWN, NETWORK_ID_AUTO, and 65535 for every
    /// UInt16.
    /// </summary>
    public class TSHomingChannelLocator
    {
        public enum Tag
        {
            TAG_FREQUENCY, TAG_SATELLITEID, TAG_MODULATION, TAG_PROGRAMNUMBER, TAG_SYMBOLRATE, TAG_NETWORKIDMODE, TAG_NETWORKID, TAG_TRANSPONDERID, TAG_TRANSPORTSTREAMID, TAG_ORIGINNETWORKID
        };

        public TSHomingChannelLocator()
        {
            frequency = -1;
            satelliteId = ESatelliteId.SATID_UNKNOWN;
            modulation = EModulation.MODULATION_TYPE_UNKNOWN;
            programNumber = 65535;
            symbolRate = 65535;
            networkIdMode = ENetworkIDMode.NETWORK_ID_AUTO;
            networkId = 65535;
            transponderId = 65535;
            transportStreamId = 65535;
            originNetworkId = 65535;
        }

        /// <summary>
        /// Sets the cable-related fields through SetCableParameters, then the four fields that
        /// method leaves alone, so all ten fields are written. For example, new
        /// TSHomingChannelLocator(474000, mod, 6900) gives frequency 474000, modulation mod and
        /// symbolRate 6900. networkId and originNetworkId are 65535 and the mode is
        /// NETWORK_ID_AUTO, the same as the default constructor.
        /// </summary>
        public TSHomingChannelLocator(int freq, EModulation mod, UInt16 symRate, UInt16 nid = 65535, UInt16 onid = 65535, ENetworkIDMode nidMode = ENetworkIDMode.NETWORK_ID_AUTO)
        {
            SetCableParameters(freq, mod, symRate,
                nid, onid, nidMode);

            satelliteId = ESatelliteId.SATID_UNKNOWN;
            programNumber = 65535;
            transponderId = 65535;
            transportStreamId = 65535;
        }

        public int frequency
        {
            get
            {
                return _frequency;
            }
            set
            {
                _frequency = value;
            }
        }

        public ESatelliteId satelliteId
        {
            get
            {
                return _satelliteId;
            }
            set
            {
                _satelliteId = value;
            }
        }

        public EModulation modulation
        {
            get
            {
                return _modulation;
            }
            set
            {
                _modulation = value;
            }
        }

        /// <summary>
        /// UInt16 properties here hold values 0 to 65535, and the constructors use 65535 as the
        /// not-set marker.
        /// </summary>
        public UInt16 programNumber
        {
            get
            {
                return _programNumber;
            }
            set
            {
                _programNumber = value;
            }
        }

        public UInt16 symbolRate
        {
            get
            {
                return _symbolRate;
            }
            set
            {
                _symbolRate = value;
            }
        }

        public ENetworkIDMode networkIdMode
        {
            get
            {
                return _networkIdMode;
            }
            set
            {
                _networkIdMode = value;
            }
        }

        public UInt16 networkId
        {
            get
            {
                return _networkId;
            }
            set
            {
                _networkId = value;
            }
        }

        public UInt16 transponderId
        {
            get
            {
                return _transponderId;
            }
            set
            {
                _transponderId = value;
            }
        }

        public UInt16 transportStreamId
        {
            get
            {
                return _transportStreamId;
            }
            set
            {
                _transportStreamId = value;
            }
        }

        public UInt16 originNetworkId
        {
            get
            {
                return _originNetworkId;
            }
            set
            {
                _originNetworkId = value;
            }
        }


        #region private functions
        /// <summary>
        /// Writes the six cable-related fields: frequency, modulation, symbol rate, network id,
        /// original network id and network id mode. Being private, it is called only from the
        /// parameterised constructor, which always passes all six arguments. Its own default values
        /// therefore never take effect from that call.
        /// </summary>
        private void SetCableParameters(int freq, EModulation mod, UInt16 symRate, UInt16 nid = 65535, UInt16 onid = 65535, ENetworkIDMode nidMode = ENetworkIDMode.NETWORK_ID_AUTO)
        {
            frequency = freq;
            modulation = mod;
            symbolRate = symRate;
            networkId = nid;
            originNetworkId = onid;
            networkIdMode = nidMode;
        }
        #endregion
        #region private member variables
        /// <summary>
        /// Each private field is tagged with the matching member of this class's Tag enum. The enum
        /// order differs from the constructor's assignment order, and only the enum order sets the
        /// tag numbers.
        /// </summary>
        [Tag(Tag.TAG_FREQUENCY)]
        private int _frequency;

        [Tag(Tag.TAG_SATELLITEID)]
        private ESatelliteId _satelliteId;

        [Tag(Tag.TAG_MODULATION)]
        private EModulation _modulation;

        [Tag(Tag.TAG_PROGRAMNUMBER)]
        private UInt16 _programNumber;

        [Tag(Tag.TAG_SYMBOLRATE)]
        private UInt16 _symbolRate;

        [Tag(Tag.TAG_NETWORKIDMODE)]
        private ENetworkIDMode _networkIdMode;

        [Tag(Tag.TAG_NETWORKID)]
        private UInt16 _networkId;

        [Tag(Tag.TAG_TRANSPONDERID)]
        private UInt16 _transponderId;

        [Tag(Tag.TAG_TRANSPORTSTREAMID)]
        private UInt16 _transportStreamId;

        [Tag(Tag.TAG_ORIGINNETWORKID)]
        private UInt16 _originNetworkId;
        #endregion
    };

    /// <summary>
    /// Describes one channel to scan across cable, terrestrial, satellite and analogue parameters.
    /// The properties use PascalCase names, unlike the lowercase names in the other classes of this
    /// file. The constructor writes the private fields directly, which has the same effect as using
    /// the pass-through properties.
    /// </summary>
    public class TSScanChannel
    {
        public enum Tag
        {
            TAG_FREQUENCY, TAG_MODULATION, TAG_SYMBOLRATE, TAG_BANDWIDTH, TAG_CHANNELNUMBER, TAG_SATELLITEID, TAG_TRANSPONDERID, TAG_POLARISATION, TAG_COLORSYSTEM, TAG_SOUNDSYSTEM, TAG_MAJOR, TAG_ENABLEPOSITIONER
        };

        public TSScanChannel()
        {
            // Frequency starts at -1 and the UInt16 fields at 65535, matching the markers used by
            // TSHomingChannelLocator.
            _frequency = -1;
            _modulation = EModulation.MODULATION_TYPE_UNKNOWN;
            _symbolRate = 65535;
            _bandwidth = EBandwidth.BANDWIDTH_UNKNOWN;

            _satelliteId = ESatelliteId.SATID_UNKNOWN;
            _transponderId = 65535;
            _polarisation = EDVBSPolarisation.DVBS_POL_UNKNOWN;
            // The colour system starts at COLOR_MIN, while sound starts at SOUND_UNDEFINED.
            _colorSystem = EChannelColor.COLOR_MIN;
            _soundSystem = EChannelSound.SOUND_UNDEFINED;
            _major = 65535;
            // This is the one field set to an active value rather than a marker. A caller that
            // does not want the positioner must set EnablePositioner to false explicitly.
            _enablePositioner = true;
        }

        public int Frequency
        {
            get
            {
                return _frequency;
            }
            set
            {
                _frequency = value;
            }
        }

        public EModulation Modulation
        {
            get
            {
                return _modulation;
            }
            set
            {
                _modulation = value;
            }
        }

        public UInt16 SymbolRate
        {
            get
            {
                return _symbolRate;
            }
            set
            {
                _symbolRate = value;
            }
        }

        public EBandwidth Bandwidth
        {
            get
            {
                return _bandwidth;
            }
            set
            {
                _bandwidth = value;
            }
        }

        public ESatelliteId SatelliteId
        {
            get
            {
                return _satelliteId;
            }
            set
            {
                _satelliteId = value;
            }
        }

        public UInt16 TransponderId
        {
            get
            {
                return _transponderId;
            }
            set
            {
                _transponderId = value;
            }
        }

        public EDVBSPolarisation Polarisation
        {
            get
            {
                return _polarisation;
            }
            set
            {
                _polarisation = value;
            }
        }

        public EChannelColor ColorSystem
        {
            get
            {
                return _colorSystem;
            }
            set
            {
                _colorSystem = value;
            }
        }

        public EChannelSound SoundSystem
        {
            get
            {
                return _soundSystem;
            }
            set
            {
                _soundSystem = value;
            }
        }

        public UInt16 Major
        {
            get
            {
                return _major;
            }
            set
            {
                _major = value;
            }
        }

        public bool EnablePositioner
        {
            get
            {
                return _enablePositioner;
            }
            set
            {
                _enablePositioner = value;
            }
        }


        #region Private member variables
        /// <summary>
        /// Each private field is tagged with the matching member of this class's Tag enum, in the
        /// same order as the enum. Adding a field needs a new Tag member as well.
        /// </summary>
        [Tag(Tag.TAG_FREQUENCY)]
        private int _frequency;

        [Tag(Tag.TAG_MODULATION)]
        private EModulation _modulation;

        [Tag(Tag.TAG_SYMBOLRATE)]
        private UInt16 _symbolRate;

        [Tag(Tag.TAG_BANDWIDTH)]
        private EBandwidth _bandwidth;

        [Tag(Tag.TAG_SATELLITEID)]
        private ESatelliteId _satelliteId;

        [Tag(Tag.TAG_TRANSPONDERID)]
        private UInt16 _transponderId;

        [Tag(Tag.TAG_POLARISATION)]
        private EDVBSPolarisation _polarisation;

        [Tag(Tag.TAG_COLORSYSTEM)]
        private EChannelColor _colorSystem;

        [Tag(Tag.TAG_SOUNDSYSTEM)]
        private EChannelSound _soundSystem;

        [Tag(Tag.TAG_MAJOR)]
        private UInt16 _major;

        [Tag(Tag.TAG_ENABLEPOSITIONER)]
        private bool _enablePositioner;
        #endregion
    };
}
