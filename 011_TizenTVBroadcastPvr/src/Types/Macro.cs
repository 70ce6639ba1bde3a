/*
 * Shared constants for the PVR types: length limits for strings, error text, file names and
 * buffers; default service id, uid, handle and channel type; program-info field lengths; and
 * info-file sizes.
 */
namespace Tizen.TV.Broadcast.Pvr.Types
{
    public class Macro
    {
        public const int PsMaxStrLen = 255;
        public const int PsMaxErrStrLen = 255;
        public const int PsMaxFileLen = 255;
        public const int PsMaxBufLen = 1024;
        public const int DefaultServiceId = 0;
        /// <summary>
        /// 4294967294 equals uint.MaxValue minus one, held as ulong to match the ulong service ids
        /// used by the API.
        /// </summary>
        public const ulong CompositeRecordingServiceId = 4294967294;
        public const int DefaultUid = -1;
        public const int DefaultHandle = -1;
        public const int DefaultChannelType = -1;
        public const int PsMaxFpCount = 300;
        public const int PvrPrograminfoGuidanceLength = 150;
        public const int PvrPrograminfoSynopsisLength = 1024;
        public const int PvrPrograminfoSeriesNameLength = 4096;
        public const int PvrChannelInfoLength = 255;
        public const int PvrPrograminfoGroupTiTleLength = 80;
        public const int StringLength = 256;
        public const int InfoFileSizeGolfp = 12052;
        public const int InfoFileSizeGolfpS = 12048;
        public const int InfoFileSizeFoxp = 12044;
        public const int VersionForTizen = 20;
    }
}
