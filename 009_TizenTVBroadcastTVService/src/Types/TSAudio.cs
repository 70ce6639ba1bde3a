/*
 * Holds the fields of one audio track as a mutable record whose defaults mark every field as
 * unset. The parameterless constructor and Initialize write the same values, and the copy
 * constructor duplicates another instance field by field. Clone builds on that copy constructor,
 * and Equals builds on operator ==. Each private field is tagged with the entry of the nested Tag
 * enum that names it.
 */
using System;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class TSAudio : ICloneable
    {
        /// <summary>
        /// Members after the first take consecutive values, so TAG_DECODETYPE is 1 and
        /// TAG_AUDIONAME is 6; inserting or reordering entries shifts the number of every later
        /// tag.
        /// </summary>
        public enum Tag
        {
            TAG_MULTISOUND = 0,
            TAG_DECODETYPE,
            TAG_PID,
            TAG_AUDIOMODE,
            TAG_COMPONENTTAG,
            TAG_AUDIOTYPE,
            TAG_AUDIONAME
        };

        [Tag(Tag.TAG_MULTISOUND)]
        private ELanguageCode _multiSound;

        [Tag(Tag.TAG_DECODETYPE)]
        private EAudioEncodeType _decodeType;

        [Tag(Tag.TAG_PID)]
        private ushort _pid;

        [Tag(Tag.TAG_AUDIOMODE)]
        private EMultiSoundMode _audioMode;

        [Tag(Tag.TAG_COMPONENTTAG)]
        private int _componentTag;

        [Tag(Tag.TAG_AUDIOTYPE)]
        private EAudioType _audioType;

        [Tag(Tag.TAG_AUDIONAME)]
        private string _audioName;

        /// <summary>
        /// Writes the same defaults as Initialize, so a new instance and a reset one compare equal
        /// under operator ==; pid starts at 65535 and componentTag at -1 rather than zero.
        /// </summary>
        public TSAudio()
        {
            _multiSound = ELanguageCode.LANGUAGE_CODE_UNDEFINED;
            _decodeType = EAudioEncodeType.AUDIO_ENCODE_UNKNOWN;
            _pid = UInt16.MaxValue;
            _audioMode = EMultiSoundMode.MULTI_SOUND_UNKNOWN;
            _componentTag = -1;
            _audioType = EAudioType.AUDIO_TYPE_INVALID;
            _audioName = string.Empty;
        }

        /// <summary>
        /// Reading that.multiSound throws NullReferenceException if that is null; the name string
        /// is shared by reference, not duplicated.
        /// </summary>
        public TSAudio(TSAudio that)
        {
            _multiSound = that.multiSound;
            _decodeType = that.decodeType;
            _pid = that.pid;
            _audioMode = that.audioMode;
            _componentTag = that.componentTag;
            _audioType = that.audioType;
            _audioName = that.audioName;
        }

        /// <summary>
        /// Has no failure path, so it always returns true.
        /// </summary>
        public bool Initialize()
        {
            _multiSound     = ELanguageCode.LANGUAGE_CODE_UNDEFINED;
            _decodeType     = EAudioEncodeType.AUDIO_ENCODE_UNKNOWN;
            _pid            = UInt16.MaxValue;
            _audioMode      = EMultiSoundMode.MULTI_SOUND_UNKNOWN;
            _componentTag   = -1;
            _audioType      = EAudioType.AUDIO_TYPE_INVALID;
            _audioName      = string.Empty;

            return true;
        }

        public ELanguageCode multiSound
        {
            get { return _multiSound; }
            set { _multiSound = value; }
        }

        public EAudioEncodeType decodeType
        {
            get { return _decodeType; }
            set { _decodeType = value; }
        }

        public ushort pid
        {
            get { return _pid; }
            set { _pid = value; }
        }

        public EMultiSoundMode audioMode
        {
            get { return _audioMode; }
            set { _audioMode = value; }
        }

        public int componentTag
        {
            get { return _componentTag; }
            set { _componentTag = value; }
        }

        public EAudioType audioType
        {
            get { return _audioType; }
            set { _audioType = value; }
        }

        public string audioName
        {
            get { return _audioName; }
            set { _audioName = value; }
        }

        /// <summary>
        /// The reference check makes two nulls equal, and a single null gives false, so the field
        /// comparison below never dereferences null.
        /// </summary>
        public static bool operator ==(TSAudio lhs, TSAudio rhs)
        {
            if (ReferenceEquals(lhs, rhs))
            {
                return true;
            }
            if (ReferenceEquals(lhs, null) || ReferenceEquals(rhs, null))
            {
                return false;
            }
            if( lhs.multiSound == rhs.multiSound && lhs.decodeType == rhs.decodeType &&
                lhs.pid == rhs.pid && lhs.audioMode == rhs.audioMode &&
                lhs.componentTag == rhs.componentTag && lhs.audioType == rhs.audioType &&
                lhs.audioName == rhs.audioName)
            {
                return true;
            }
            return false;
        }

        public static bool operator !=(TSAudio lhs, TSAudio rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Every field is a value type or a string, so later changes to either object leave the
        /// other unchanged.
        /// </summary>
        public object Clone()
        {
            return new TSAudio(this);
        }

        /// <summary>
        /// The is test rejects null and other types before the cast, so Equals(null) yields false;
        /// otherwise operator == decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is TSAudio))
            {
                return false;
            }

            TSAudio copy = obj as TSAudio;

            return this == copy;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + _multiSound.GetHashCode();
                hash = hash * 31 + _decodeType.GetHashCode();
                hash = hash * 31 + _pid.GetHashCode();
                hash = hash * 31 + _audioMode.GetHashCode();
                hash = hash * 31 + _componentTag.GetHashCode();
                hash = hash * 31 + _audioType.GetHashCode();
                hash = hash * 31 + (_audioName == null ? 0 : _audioName.GetHashCode());
                return hash;
            }
        }
    }
}
