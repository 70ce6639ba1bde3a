namespace Tizen.TV.Broadcast.TVService.API.FunctionCode
{
    public enum EFunctionCode_IServiceDataAux : int
    {
        // Multiple Audio
        FC_SIZEOFAUDIO,
        FC_GETAUDIO,

        // Multiple Audio Discription
        FC_SIZEOFAUDIODESCRIPTION,
        FC_GETAUDIODESCRIPTION,

        // teletext
        FC_SIZEOFTTX,
        FC_GETTTX,

        // Hybrid SBT
        FC_SIZEOFHYBRIDSBT,
        FC_GETHYBRIDSBT,

        // Component Media Information
        FC_GETCOMPONENTBYPID,
        FC_GETCOMPONENTBYTAG,
        FC_GETALLCOMPONENTS,

        // DVB SUBTITLE
        FC_CHECKHARDOFHEARINGSBT,
        FC_GETPREFERREDAUDIO,

        // ISDB Text
        FC_SIZEOFISDBTEXT,
        FC_GETISDBTEXT,

        // Preferred Hybrid SBT (used when recording schedule service starts)
        FC_GETPREFERREDHYBRIDSBT,

        // Get whether UHD return channel is allowed by user.
        FC_RETURNCHANNELACCESSALLOWED,

        // H2 MW Support
        FC_INTERACTIVESERVICEALLOWED,

        // Region : MHEG-5
        FC_CHECKAUDIODESCRIPTION,		// End Region : MHEG-5
    }
}
