/*
 * Keeps one ChannelData proxy per TVSHandle in a hash map, creating it under a lock on the first
 * request and reusing it afterwards. InitTVSConnection must run before the first Instance call,
 * since construction waits on the shared connection until the remote interface exists.
 */
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;
using System.Diagnostics;
using System.Collections.Generic;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class ChannelData : IChannelData
    {
        private static ChannelData _instance;
        private static TVServiceAPIConnection _pTVSConnection;
        private string _interfaceName = "com.quavilor.IChannelData";
        private TVSHandle _tvsHandle = new TVSHandle();

        private static object looker = new object();
        /// <summary>
        /// A hash map, so lookups rely on TVSHandle equality and hashing. Handles that compare
        /// equal share one proxy.
        /// </summary>
        private static Dictionary<TVSHandle, ChannelData> _instances = new Dictionary<TVSHandle, ChannelData>();

        protected ChannelData(TVSHandle tvsHandle)
        {
            _tvsHandle = new TVSHandle(tvsHandle);
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        public static ChannelData Instance(TVSHandle tvsHandle)
        {
            lock (looker)
            {
                if (_instances.TryGetValue(tvsHandle, out _instance))
                    Logger.Debug("@@@ Old Instance");
                else
                {
                    Logger.Debug("@@@ New Instance");
                    _instance = new ChannelData(tvsHandle);
                    _instances.Add(tvsHandle, _instance);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Puts this proxy's profile id and its sub id, cast to int, in front of a marshalled call
        /// so the service can tell which handle the request belongs to.
        /// </summary>
        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(_tvsHandle.profileId);
            helper.PushIn((int)_tvsHandle.subId);
        }

        public unsafe int GetDigitalFrequency(TSTvMode tvMode, ushort channelNumber, EFrequencyType freqType, ref int freq)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = freq;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushIn(channelNumber);
            helper.PushIn(freqType);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetDigitalFrequency", (short)EFunctionCode_IChannelData.FC_GETDIGITALFREQUENCY, false);
            freq = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetDigitalChannelNumber(TSTvMode tvMode, int freq, EFrequencyType freqType, ref ushort channelNumber)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ushort o0 = channelNumber;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushIn(freq);
            helper.PushIn(freqType);
            helper.PushOut(new ValueWrapper(&o0, typeof(ushort)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetDigitalChannelNumber", (short)EFunctionCode_IChannelData.FC_GETDIGITALCHANNELNUMBER, false);
            channelNumber = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetDigitalChannels(TSTvMode tvMode, List<TSChannelData> channels)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushOut(channels);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetDigitalChannels", (short)EFunctionCode_IChannelData.FC_GETDIGITALCHANNELS, false) ? ret : -1;
        }

        public unsafe int GetAnalogFrequency(TSTvMode tvMode, ushort channelNumber, ref int freq)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = freq;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushIn(channelNumber);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetAnalogFrequency", (short)EFunctionCode_IChannelData.FC_GETANALOGFREQUENCY, false);
            freq = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetAnalogChannelNumber(TSTvMode tvMode, int freq, ref ushort channelNumber)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ushort o0 = channelNumber;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushIn(freq);
            helper.PushOut(new ValueWrapper(&o0, typeof(ushort)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetAnalogChannelNumber", (short)EFunctionCode_IChannelData.FC_GETANALOGCHANNELNUMBER, false);
            channelNumber = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetAnalogChannels(TSTvMode tvMode, List<TSChannelData> channels)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushOut(channels);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetAnalogChannels", (short)EFunctionCode_IChannelData.FC_GETANALOGCHANNELS, false) ? ret : -1;
        }

        public unsafe int GetAlternativeChannels(TSTvMode tvMode, ushort channelNumber, List<ushort> alternativeChannelNumbers)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushIn(channelNumber);
            helper.PushOut(alternativeChannelNumbers);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "GetAlternativeChannels", (short)EFunctionCode_IChannelData.FC_GETALTERNATIVECHANNELS, false) ? ret : -1;
        }

        public unsafe int GetNetworkName(TSTvMode tvMode, ushort netId, ref String networkName)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            StringUTF8Wrapper o0 = new StringUTF8Wrapper(networkName);
            _AddInterfaceProfiling(helper);
            helper.PushIn(tvMode);
            helper.PushIn(netId);
            helper.PushOut(o0);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetNetworkName", (short)EFunctionCode_IChannelData.FC_GETNETWORKNAME, false);
            networkName = o0.Str;
            return ok ? ret : -1;
        }
    }
}
