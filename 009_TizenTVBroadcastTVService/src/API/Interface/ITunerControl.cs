/*
 * Declares tuner queries for signal strength, quality and kind, BER, SNR, tuner index and tune
 * state. It also declares the MFT reset, tune, save and offset calls, and every queried value
 * comes back through a ref parameter.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ITunerControl
    {
        int GetSignalStrength(bool selfFlag, ref byte sigStrength);
        int GetSignalQuality(ref byte quality);
        int GetSignalKind(ref ESignalKind signalKind);
        int GetBER(ref uint ber);
        int GetSNR(ref uint snr);
        int ResetMFT();
        int TuneForMFT(byte mftFreq);
        int SaveForMFT();
        int GetTunerOffsetForMFT(ref byte mftFreq);
        int GetTunerIndex(ref int index);
        int GetTuneSignalState(ref ETunerSignalState state);
    }
}
