/*
 * Reads and writes per-satellite settings, positioner and DiSEqC options, TV coordinates, and
 * SatCR slot settings for each tuner. Values are returned through ref arguments, and setters take
 * plain values or settings objects. It also resets settings and records which satellites are
 * selected.
 */
using System.Collections.Generic;
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ISatelliteSettings
    {
        int GetSettings(ESatelliteId satelliteId, TSSatelliteSettings settings);

        int SetSettings(TSSatelliteSettings settings);

        /// <summary>
        /// This list overload accepts several satellites' settings in one call.
        /// </summary>
        int SetSettings(List<TSSatelliteSettings> settings);

        int SetEnablePositioner(bool enable);

        int CheckEnablePositioner(ref bool enable);

        int SetDiSEqCVersion(EDiSEqCVersion diseqc);

        int GetDiSEqCVersion(ref EDiSEqCVersion diseqc);

        int ResetDiSEqCMode(TSTvMode tvMode, EScanNetwork network);

        /// <summary>
        /// Coordinates are doubles in latitude, longitude order, and GetTvCoordinates returns them
        /// in the same order.
        /// </summary>
        int SetTvCoordinates(double latitude, double longitude);

        int GetTvCoordinates(ref double latitude, ref double longitude);

        /// <summary>
        /// Returns the USALS value for one satellite as an int through ref.
        /// </summary>
        int CalculateUSALS(ESatelliteId satelliteId, ref int usals);

        int SetEnableSatCR(bool enable);

        int CheckEnableSatCR(ref bool enable);

        /// <summary>
        /// SatCR slot number and frequency are set separately for each tuner id.
        /// </summary>
        int SetSatCRSlotNumber(ushort tunerId, byte slotNumber);

        int SetSatCRSlotFrequency(ushort tunerId, int slotFrequency);

        int GetSatCRSettings(ushort tunerId, TSSatCRSettings satCRsettings);

        /// <summary>
        /// When the caller omits satelliteId, SATID_UNKNOWN is passed.
        /// </summary>
        int Reset(ESatSettingsResetType resetType, ESatelliteId satelliteId = ESatelliteId.SATID_UNKNOWN);

        int SelectSatellites(List<ESatelliteId> satellites);

        /// <summary>
        /// This overload takes no TSTvMode, while the next one adds an explicit TSTvMode. Both
        /// return the answer through ref selected.
        /// </summary>
        int CheckSatelliteSelected(TVSHandle tvsHandle, ESatelliteId satelliteId, ref bool selected);

        int CheckSatelliteSelected(TVSHandle tvsHandle, TSTvMode tvMode, ESatelliteId satelliteId, ref bool selected);

        /// <summary>
        /// Returns slot number, slot frequency and progress through ref arguments. When omitted,
        /// tunerId is 0.
        /// </summary>
        int GetSatCRDetectStatus(ref byte slotNumber, ref int slotFrequency, ref byte progress, int tunerId = 0);
    }
}
