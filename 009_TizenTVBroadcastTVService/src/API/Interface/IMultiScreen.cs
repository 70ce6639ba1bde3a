/*
 * Maps slots to screen IDs through a getter and a setter; starting takes a mode, stopping a slot.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IMultiScreen
    {
        int GetScreenId(int slot, ref int screenId);
        int SetScreenId(int slot, int screenId);

        int StartMultiScreenMode(EMultiScreenMode mode);
        int StopMultiScreenMode(int slot);
    }
}
