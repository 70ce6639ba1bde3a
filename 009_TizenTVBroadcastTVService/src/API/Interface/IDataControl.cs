/*
 * Declares caption, teletext, hybrid subtitle and ISDB text selection, with getters returning the
 * current choice through ref language and index parameters. Most methods return an int, but the
 * three ISDB text methods return bool.
 */
using Tizen.TV.Broadcast.TVService.Types;

namespace Tizen.TV.Broadcast.TVService.API.Interface
{
    public interface IDataControl
    {
        int GetCaptionDataMode(ref ECaptionDataMode mode);
        int GetDefaultCaptionService(ref ECaptionService service);
        int GetCaptionLanguage(ECaptionService service, ref ELanguageCode language, ref sbyte koreanCode);
        int SetCurrentTTX(uint index);
        int GetCurrentTTX(ref ELanguageCode language, ref uint index);
        int SetCurrentHybridSBT(uint index);
        int GetCurrentHybridSBT(ref ELanguageCode language, ref uint index);

        int GetPreferredTTXSubtitle(TSTTX ttxSubtitle);
        int GetPreferredHybridSBT(ref ELanguageCode language, TSHybridSBT hybridSbt);

        bool GetCurrentISDBText(EISDBTextType mode, ref ELanguageCode language, ref uint index);
        /// <summary>
        /// Takes a signed int index, unlike SetCurrentTTX and SetCurrentHybridSBT, which take uint.
        /// </summary>
        bool SetCurrentISDBText(EISDBTextType mode, int index);

        // for Korean Audio Description
        bool SetCurrentISDBTextService(EISDBTextType mode, int compTag);

        int GetSTCCount(ref ulong stc);
    }
}
