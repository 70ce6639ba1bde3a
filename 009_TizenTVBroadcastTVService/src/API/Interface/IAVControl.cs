/*
 * Declares an audio and video control contract in which every method returns an int and hands
 * values back through ref parameters. Muting, digital dual sound and analog sound selection come
 * as overload sets told apart only by their parameter types. Several methods carry optional
 * trailing parameters whose defaults are fixed by this interface.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IAVControl
    {
        int GetCurrentAudioInfo(ref ELanguageCode langCode, ref int index);
        int SetCurrentAudioByIndex(int index);

        /// <summary>
        /// Defaults on interface members apply whenever a call is made through an IAVControl
        /// reference, so omitting isPreferred passes true whatever default an implementing class
        /// declares.
        /// </summary>
        int SetAudioFormat(EAudioEncodeType encodeType, bool isPreferred = true);

        int GetAudioFormat(ref EAudioEncodeType encodeType);

        int GetPreferredAudio(ref uint index, TSAudio audio);

        int GetAVStatus(ref EAVStatus avStatus);

        int FlagAudioLock(ref bool flag);

        int GetResolution(ref EResolution resolution, TSResolution resolutionInfo);
        int SetResolution(EResolution resolution, TSResolution resolutionInfo);

        int SetServiceLock(ELockedMode mode, ushort startTime, ushort endTime);

        int GetColorSystem(ref EChannelColorSystem Mode, ref EChannelColor Val);
        int SetColorSystem(EChannelColorSystem Mode, EChannelColor Val);
        int GetSoundSystem(ref EChannelSoundSystem Mode, ref EChannelSound Val);
        int SetSoundSystem(EChannelSoundSystem Mode, EChannelSound Val);

        int MuteVideo(int onoff);
        int MuteAudio(int onoff);
        /// <summary>
        /// Calls with a single int bind to the one-argument overloads, so a mute mode can only be
        /// given through these two-argument forms.
        /// </summary>
        int MuteVideo(int onoff, EMuteMode muteMode);
        int MuteAudio(int onoff, EMuteMode muteMode);

        int CheckAnalogMTS(EMultiSoundMode mode, ref bool bCheck);
        int SetAnalogMTS(EMultiSoundMode userSetMod, bool isPreview = false);
        int GetAnalogMTS(ref EMultiSoundMode userSetMod);
        int GetAnalogMTSBySignal(ref EMultiSoundMode mode);

        /// <summary>
        /// Leaving out serviceId passes UInt64.MaxValue, 18446744073709551615, rather than zero.
        /// </summary>
        int ChangeAudio(TSAudio audio, ulong serviceId = UInt64.MaxValue);
        int ChangeVideo(TSVideo video);
        int ReleaseComponent(EComponentType compType);
        int ReserveComponent(EComponentType compType);

        int SetAudioDescriptionOnOff(bool onoff);
        int SetAudioDescriptionVolume(int volume);
        int UnMuteByRatingPin();
        int GetRatingLockState(ref bool block);

        int GetDigitalDualSound(ref int currentMode, ref int nextMode);
        /// <summary>
        /// These three overloads differ only in the types of their ref arguments, so the caller's
        /// variable types (int, ELanguageCode or EMultiSoundMode) pick which one runs.
        /// </summary>
        int GetDigitalDualSound(ref ELanguageCode currLanguage, ref ELanguageCode nextLanguage);
        int GetDigitalDualSound(ref EMultiSoundMode currMode, ref EMultiSoundMode nextMode);
        int SetDigitalDualSound(ELanguageCode language);
        int SetDigitalDualSound(EMultiSoundMode mode);

        int GetAnalogDualSound(ref EMultiSoundMode mode);
        int SetAnalogDualSound(EMultiSoundMode mode);

        /// <summary>
        /// The List&lt;byte&gt; arguments are not ref, so an implementation cannot replace them;
        /// any output can reach the caller only by changing the contents of the passed lists.
        /// </summary>
        int ControlDualView(List<byte> inData, List<byte> outData);
        int GetDualTvProperty(List<byte> pluginName, List<byte> propertyName, List<byte> value);
        int SetDualTvProperty(List<byte> pluginName, List<byte> propertyName, List<byte> value);
        int SetDualViewType(EDualViewType type);
        int ReapplyResolution();

        int SetAnalogCleanView(bool on);
        int GetDirect2TvProperty(List<byte> pluginName, List<byte> propertyName, List<byte> value);

        int SetStandbyVideoMute(bool onoff);

        int GetTVStreamProperty(ETVStreamProperty tvstreamProperty, ref uint propertyValue);

        int IsPipelineTypeDtv(ref bool isPipelineDtv);
        int IsPipelineInPlayingState(ref bool isPipelinePlaying);

        int GetRecommendedResolution(ref EResolution resolution);

        int MuteVideoForCI(int onoff);
        int MuteAudioForCI(int onoff);
    }
}
