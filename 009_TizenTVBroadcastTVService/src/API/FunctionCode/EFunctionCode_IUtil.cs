/*
 * Utility codes numbered implicitly from 0 in declaration order. Blank lines and comments are not
 * counted, so FC_GETSERVICEDB is 9 and the last member, FC_CHECKSERVICEDELETESUPPORT, is 15.
 */
namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IUtil : int
    {
        FC_SETDUALTVAVOFF,

        FC_SELECTMASTERAUDIO,
        FC_GETMASTERAUDIO,

        FC_SETTVSYSTEMTIME,
        FC_GETTIMEZONEOFFSET,

        FC_GETAUTOCLOCKTYPE,

        FC_CHECKRCNEDITABLE,
        FC_SETRCNEDITABLE,

        FC_GETPREFERREDLANGUAGE,

        // backup /restore
        FC_GETSERVICEDB,
        FC_REPLACESERVICEDB,
        FC_BACKUP,
        FC_RESTORE,

        FC_SAVEHISTORYTRACE,
        FC_CLEARHISTORYTRACE,

        // Free Service Support Concerned.
        FC_CHECKSERVICEDELETESUPPORT
    }
}
