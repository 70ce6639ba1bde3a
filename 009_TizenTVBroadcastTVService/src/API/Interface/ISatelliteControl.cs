/*
 * Sends positioner and SatCR commands, and reads or sets LNB power through a bool.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface ISatelliteControl
    {
        /// <summary>
        /// When the caller omits param, -1 is passed.
        /// </summary>
        int SendPositionerCommand(EPositionerCommand command, int param = -1);

        int SendSatCRCommand(ushort tunerId, ESatCRCommand satCRCmd, TSSatCRSettings satCRSettings);

        int GetLnbPower(ref bool enable);

        int SetLnbPower(bool enable);
    }
}
