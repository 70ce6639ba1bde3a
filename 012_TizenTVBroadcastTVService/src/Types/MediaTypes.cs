/*
 * Audio and video stream descriptions that cross the service boundary through Serializer and
 * Deserializer. Each private field carries a TagAttribute whose tag is its position in the class's
 * Tag enum, and Deserializer uses these tags to match incoming headers to fields. The public
 * properties only wrap those fields. Both classes start from sentinel values, compare and hash by
 * every field, and clone through their copy constructors.
 */
using System;
namespace Tizen.TV.Broadcast.TVService.Types
{
public class AudioInformation
{
    /// <summary>
    /// Tag numbers follow declaration order, 0 to 6. They must stay within the 10 bits a header
    /// holds and match the sender's numbering.
    /// </summary>
    public enum Tag : int { MultiSound = 0, DecodeType,
                                PID, AudioMode, ComponentTag, AudioType, AudioName};
    /// <summary>
    /// The parameterless constructor is needed when Deserializer creates instances with
    /// Activator.CreateInstance; ushort.MaxValue and -1 mark an unset PID and component tag.
    /// </summary>
    public AudioInformation()
    {
        this._multiSound = LanguageCode.Undefined;
        this._decodeType = AudioEncodeType.Unknown;
        this._pid = ushort.MaxValue;
        this._audioMode = MultiSoundMode.Unknown;
        this._componentTag = -1;
        this._audioType = AudioType.Invalid;
        this._audioName = string.Empty;
    }

    public AudioInformation(AudioInformation that)
    {
        this._multiSound = that.multiSound;
        this._decodeType = that.decodeType;
        this._pid = that.pid;
        this._audioMode = that.audioMode;
        this._componentTag = that.componentTag;
        this._audioType = that.audioType;
        this._audioName = that.audioName;
    }

    /// <summary>
    /// Resets every field to the constructor's defaults; it always returns true.
    /// </summary>
    public bool Initialize()
    {
        this._multiSound = LanguageCode.Undefined;
        this._decodeType = AudioEncodeType.Unknown;
        this._pid = ushort.MaxValue;
        this._audioMode = MultiSoundMode.Unknown;
        this._componentTag = -1;
        this._audioType = AudioType.Invalid;
        this._audioName = string.Empty;
        return true;
    }

    [TagAttribute(Tag.MultiSound)]
    private LanguageCode _multiSound;
    public LanguageCode multiSound
    {
        get
        {
            return this._multiSound;
        }
        set
        {
            this._multiSound = value;
        }
    }

    [TagAttribute(Tag.DecodeType)]
    private AudioEncodeType _decodeType;
    public AudioEncodeType decodeType
    {
        get
        {
            return this._decodeType;
        }
        set
        {
            this._decodeType = value;
        }
    }

    [TagAttribute(Tag.PID)]
    private ushort _pid;
    public ushort pid
    {
        get
        {
            return this._pid;
        }
        set
        {
            this._pid = value;
        }
    }

    [TagAttribute(Tag.AudioMode)]
    private MultiSoundMode _audioMode;
    public MultiSoundMode audioMode
    {
        get
        {
            return this._audioMode;
        }
        set
        {
            this._audioMode = value;
        }
    }

    [TagAttribute(Tag.ComponentTag)]
    private int _componentTag;
    public int componentTag
    {
        get
        {
            return this._componentTag;
        }
        set
        {
            this._componentTag = value;
        }
    }

    [TagAttribute(Tag.AudioType)]
    private AudioType _audioType;
    public AudioType audioType
    {
        get
        {
            return this._audioType;
        }
        set
        {
            this._audioType = value;
        }
    }

    [TagAttribute(Tag.AudioName)]
    private String _audioName;
    public String audioName
    {
        get
        {
            return this._audioName;
        }
        set
        {
            this._audioName = value;
        }
    }

    /// <summary>
    /// Compares all seven fields, strings by value. Both operands are dereferenced, so neither may
    /// be null.
    /// </summary>
    public static bool operator ==(AudioInformation lhs, AudioInformation rhs)
    {
        if (lhs.multiSound == rhs.multiSound)
            if (lhs.decodeType == rhs.decodeType)
                if (lhs.pid == rhs.pid)
                    if (lhs.audioMode == rhs.audioMode)
                        if (lhs.componentTag == rhs.componentTag)
                            if (lhs.audioType == rhs.audioType)
                            if (lhs.audioName == rhs.audioName)
                                return true;

        return false;
    }

    public static bool operator !=(AudioInformation lhs, AudioInformation rhs)
    {
        return !(lhs == rhs);
    }

    /// <summary>
    /// The copy shares the name string, which is immutable, so the clone is independent.
    /// </summary>
    public object Clone()
    {
        return new AudioInformation(this);
    }

    /// <summary>
    /// Returns false for null or any other type before using ==, so Equals(null) does not throw.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (!(obj is AudioInformation))
        {
            return false;
        }

        AudioInformation that = obj as AudioInformation;

        return (this == that);
    }

    /// <summary>
    /// Combines the same fields as == so equal objects hash alike; unchecked lets the
    /// multiply-and-add wrap on overflow. A null name contributes 0.
    /// </summary>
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

public class VideoInformation
{
    public enum Tag : int
    {
        VideoPID = 0, VideoEncodeType, PCR
    };

    /// <summary>
    /// Both PIDs default to ushort.MaxValue as the unset marker.
    /// </summary>
    public VideoInformation()
    {
        this.videoPid = ushort.MaxValue;
        this.encodeType = VideoEncodeType.Unknown;
        this.pcrPid = ushort.MaxValue;
    }

    public VideoInformation(VideoInformation that)
    {
        this.videoPid = that.videoPid;
        this.encodeType = that.encodeType;
        this.pcrPid = that.pcrPid;
    }

    [TagAttribute(Tag.VideoPID)]
    private ushort _videoPid;
    public ushort videoPid
    {
        get
        {
            return this._videoPid;
        }
        set
        {
            this._videoPid = value;
        }
    }

    [TagAttribute(Tag.VideoEncodeType)]
    private VideoEncodeType _encodeType;
    public VideoEncodeType encodeType
    {
        get
        {
            return this._encodeType;
        }
        set
        {
            this._encodeType = value;
        }
    }

    [TagAttribute(Tag.PCR)]
    private ushort _pcrPid;
    public ushort pcrPid
    {
        get
        {
            return this._pcrPid;
        }
        set
        {
            this._pcrPid = value;
        }
    }

    public bool Initialize()
    {
        videoPid = ushort.MaxValue;
        encodeType = VideoEncodeType.Unknown;
        pcrPid = ushort.MaxValue;
        return true;
    }

    /// <summary>
    /// Compares all three fields; neither operand may be null.
    /// </summary>
    public static bool operator ==(VideoInformation lhs, VideoInformation rhs)
    {
        if (lhs.videoPid == rhs.videoPid)
            if (lhs.encodeType == rhs.encodeType)
                if (lhs.pcrPid == rhs.pcrPid)
                    return true;
        return false;
    }

    public static bool operator !=(VideoInformation lhs, VideoInformation rhs)
    {
        return !(lhs == rhs);
    }

    public object Clone()
    {
        return new VideoInformation(this);
    }

    public override bool Equals(object obj)
    {
        if (!(obj is VideoInformation))
        {
            return false;
        }

        VideoInformation that = obj as VideoInformation;

        return (this == that);
    }

    /// <summary>
    /// Starts from the video PID's hash instead of a seed. UInt16.GetHashCode returns the value
    /// itself, so a default object starts at 65535 before the other fields are mixed in.
    /// </summary>
    public override int GetHashCode()
    {
        unchecked
        {
            int hash = _videoPid.GetHashCode();
            hash = hash * 31 + _encodeType.GetHashCode();
            hash = hash * 31 + _pcrPid.GetHashCode();
            return hash;
        }
    }
}
}
