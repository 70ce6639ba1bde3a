/*
 * Declares conversions between channel numbers and frequencies in both directions for digital and
 * analog modes, each keyed by a TSTvMode; only the digital pair also takes an EFrequencyType.
 * Scalar results come back through ref parameters, while channel lists and alternative channel
 * numbers can only arrive by changing caller-supplied List objects.
 */
using System;
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IChannelData
    {
        int GetDigitalFrequency(TSTvMode tvMode, ushort channelNumber, EFrequencyType freqType, ref int freq);
        int GetDigitalChannelNumber(TSTvMode tvMode, int freq, EFrequencyType freqType, ref ushort channelNumber);
        int GetDigitalChannels(TSTvMode tvMode, List<TSChannelData> channels);
        int GetAnalogFrequency(TSTvMode tvMode, ushort channelNumber, ref int freq);
        int GetAnalogChannelNumber(TSTvMode tvMode, int freq, ref ushort channelNumber);
        int GetAnalogChannels(TSTvMode tvMode, List<TSChannelData> channels);
        int GetAlternativeChannels(TSTvMode tvMode, ushort channelNumber, List<ushort> alternativeChannelNumbers);
        int GetNetworkName(TSTvMode tvMode, ushort netId, ref String networkName);

    }
}
