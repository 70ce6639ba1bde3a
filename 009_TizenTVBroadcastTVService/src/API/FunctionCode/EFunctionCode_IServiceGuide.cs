namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IServiceGuide : int
    {
        FC_GETSPLITPROGRAMLIST,

        FC_GETPROGRAMLIST,
        FC_GETPROGRAMLIST_2,
        FC_GETPROGRAM,
        FC_GETPROGRAM_4,
        FC_GETPROGRAM_5,
        FC_GETPRESENTPROGRAM,
        FC_GETGENRELIST,
        FC_SWAPPROGRAMS,
        FC_CHECKPROGRAMEXISTS,
        FC_GETBARKERCHANNEL,
        FC_GETSIMULCASTINFO,

        // CI+ MMI
        FC_GETPROGRAMLISTBYGENRE,

        // UCS Recording
        FC_CHECKSERVICEINGROUP,

        // D-Book Spec 1.0 - Dynamic Update of Main DVB-SI Information
        FC_SETEPGDYNAMICUPDATEEVENTFOCUSRANGE,

        FC_GETPROGRAMLIST_4,                    // m_uProgramContent

        // D-Book Spec 1.0 - Received EIT Program Save
        FC_SAVEPROGRAMDATA,
    }
}
