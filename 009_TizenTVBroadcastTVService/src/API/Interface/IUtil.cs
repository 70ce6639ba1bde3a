/*
 * Declares assorted service utilities: dual-TV AV output, master audio, system time and time zone,
 * clock type, RCN editability and service deletion checks. It also covers preferred language,
 * service database export and replacement, backup and restore, and history trace control.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IUtil
    {
        int SetDualTvAvOff(bool onOff);
        int SelectMasterAudio(EProfile profileId, int screenId);
        int GetMasterAudio(ref EProfile profileId, ref int screenId);
        int SetTVSystemTime(ulong UTC);
        int GetTimeZoneOffset(ETimeZone timeZone, ref int offset);
        int GetAutoClockType(ref ETypeOfAutoClock autoClockType);
        int CheckRCNEditable(TSTvMode tvMode, ref bool editable);
        int SetRCNEditable(TSTvMode tvMode, bool editable);
        int CheckServiceDeleteSupport(TSTvMode tvMode, ref bool deletable);
        int GetPreferredLanguage(EProfile profileId, int screenid, ref uint language);
        /// <summary>
        /// The preferred language can be looked up by profile and screen or by a TVSHandle, and
        /// either way comes back as a uint through ref.
        /// </summary>
        int GetPreferredLanguage(TVSHandle handle, ref uint language);
        int GetServiceDb(string path);
        int ReplaceServiceDb(string path, ref EServiceDbReplacementStatus status);
        int Backup(string path);
        int Restore(string path);
        int SaveHistoryTrace();
        int ClearHistoryTrace();
    }
}
