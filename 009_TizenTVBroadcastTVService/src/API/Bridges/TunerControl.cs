/*
 * Reads tuner measurements (signal strength, quality, kind, BER, SNR, tuner index and signal
 * state) and runs fine-tuning steps for one profile and sub id. Instance keeps one proxy per
 * TVSHandle in a SortedDictionary under a lock. Each call begins with the handle's profile and sub
 * id, reads results back into locals seeded from the caller's ref values, and returns the remote
 * status, or -1 when Run fails. InitTVSConnection must run before Instance.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.API.Interface;
using Tizen.TV.Broadcast.TVService.Core;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Bridges
{
    public class TunerControl : ITunerControl
    {
        public static void InitTVSConnection(TVServiceAPIConnection pTVSConnection)
        {
            _pTVSConnection = pTVSConnection;
        }

        /// <summary>
        /// Look-up and creation run under one lock, so racing threads asking for the same handle
        /// share one proxy.
        /// </summary>
        public static TunerControl Instance(TVSHandle tvsHandle)
        {
            lock (looker)
            {
                if (_instances.TryGetValue(tvsHandle, out _instance))
                {
                    Logger.Debug("@@@ Old Instance");
                }
                else
                {
                    Logger.Debug("@@@ New Instance");
                    _instance = new TunerControl(tvsHandle);
                    _instances.Add(tvsHandle, _instance);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Public, unlike most bridges, so a proxy built directly works but is not stored in
        /// _instances.
        /// </summary>
        public TunerControl(TVSHandle tvsHandle)
        {
            _tvsHandle = new TVSHandle(tvsHandle);
            _pTVSConnection.WaitForCreateInterface(_interfaceName);
        }

        /// <summary>
        /// Profile id then sub id widened to int go ahead of every call's own inputs.
        /// </summary>
        private void _AddInterfaceProfiling(MarshalHelperProxy helper)
        {
            helper.PushIn(_tvsHandle.profileId);
            helper.PushIn((int)_tvsHandle.subId);
        }
        private static TunerControl _instance = null;
        private static TVServiceAPIConnection _pTVSConnection = null;
        /// <summary>
        /// Ordered by TVSHandle's default comparer, since no comparer is given.
        /// </summary>
        private static SortedDictionary<TVSHandle, TunerControl> _instances = new SortedDictionary<TVSHandle, TunerControl>();
        private static object looker = new object();
        private string _interfaceName = "com.quavilor.ITunerControl";
        private TVSHandle _tvsHandle = new TVSHandle();

        /// <summary>
        /// selfFlag is pushed after the profile prefix, and the strength byte comes back through o0
        /// even when Run fails.
        /// </summary>
        public unsafe int GetSignalStrength(bool selfFlag, ref byte sigStrength)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            byte o0 = sigStrength;
            _AddInterfaceProfiling(helper);
            helper.PushIn(selfFlag);
            helper.PushOut(new ValueWrapper(&o0, typeof(byte)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetSignalStrength", (short)EFunctionCode_ITunerControl.FC_GETSIGNALSTRENGTH, false);
            sigStrength = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// quality is seeded into o0 and copied back regardless of the result.
        /// </summary>
        public unsafe int GetSignalQuality(ref byte quality)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            byte o0 = quality;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(byte)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetSignalQuality", (short)EFunctionCode_ITunerControl.FC_GETSIGNALQUALITY, false);
            quality = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// signalKind follows the same seed-and-copy-back pattern.
        /// </summary>
        public unsafe int GetSignalKind(ref ESignalKind signalKind)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ESignalKind o0 = signalKind;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ESignalKind)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetSignalKind", (short)EFunctionCode_ITunerControl.FC_GETSIGNALKIND, false);
            signalKind = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// GetBER and GetSNR each read one uint back through o0.
        /// </summary>
        public unsafe int GetBER(ref uint ber)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = ber;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetBER", (short)EFunctionCode_ITunerControl.FC_GETBER, false);
            ber = o0;
            return ok ? ret : -1;
        }

        public unsafe int GetSNR(ref uint snr)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            uint o0 = snr;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(uint)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetSNR", (short)EFunctionCode_ITunerControl.FC_GETSNR, false);
            snr = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// ResetMFT and SaveForMFT send only the profile prefix and differ only in function code.
        /// </summary>
        public unsafe int ResetMFT()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "ResetMFT", (short)EFunctionCode_ITunerControl.FC_RESETMFT, false) ? ret : -1;
        }

        /// <summary>
        /// One byte goes out; GetTunerOffsetForMFT reads a byte of the same kind back.
        /// </summary>
        public unsafe int TuneForMFT(byte mftFreq)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushIn(mftFreq);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "TuneForMFT", (short)EFunctionCode_ITunerControl.FC_TUNEFORMFT, false) ? ret : -1;
        }

        public unsafe int SaveForMFT()
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            return helper.Run(_pTVSConnection, _interfaceName, "SaveForMFT", (short)EFunctionCode_ITunerControl.FC_SAVEFORMFT, false) ? ret : -1;
        }

        /// <summary>
        /// mftFreq is copied back from o0 even when Run fails.
        /// </summary>
        public unsafe int GetTunerOffsetForMFT(ref byte mftFreq)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            byte o0 = mftFreq;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(byte)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetTunerOffsetForMFT", (short)EFunctionCode_ITunerControl.FC_GETTUNEROFFSETFORMFT, false);
            mftFreq = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// index is seeded from the caller and copied back after the call.
        /// </summary>
        public unsafe int GetTunerIndex(ref int index)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            int o0 = index;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(int)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetTunerIndex", (short)EFunctionCode_ITunerControl.FC_GETTUNERINDEX, false);
            index = o0;
            return ok ? ret : -1;
        }

        /// <summary>
        /// state follows the same seed-and-copy-back pattern.
        /// </summary>
        public unsafe int GetTuneSignalState(ref ETunerSignalState state)
        {
            MarshalHelperProxy helper = new MarshalHelperProxy();
            int ret = 0;
            ETunerSignalState o0 = state;
            _AddInterfaceProfiling(helper);
            helper.PushOut(new ValueWrapper(&o0, typeof(ETunerSignalState)));
            helper.PushOut(new ValueWrapper(&ret, typeof(int)));
            bool ok = helper.Run(_pTVSConnection, _interfaceName, "GetTuneSignalState", (short)EFunctionCode_ITunerControl.FC_GETTUNESIGNALSTATE, false);
            state = o0;
            return ok ? ret : -1;
        }
    }
}
