namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EFineTuneType : int
    {
        FINE_TUNE_TYPE_UNKNOWN = -1,
        FINE_TUNE_TYPE_AFT = 0,			// aft ran
        FINE_TUNE_TYPE_MFT,				// mft ran
        FINE_TUNE_TYPE_AFT_FAST,		// fast aft ran
        FINE_TUNE_TYPE_AFT_SIMPLE,		// simple aft ran w/ dtv then atv
        FINE_TUNE_TYPE_AFT_SIMPLE_DTV_ONLY,	// Simple aft ran for dtv only--if not lock, then return 0. 
        FINE_TUNE_TYPE_NO_AFT,			// no aft ran	
        FINE_TUNE_TYPE_RESET			// Fine Tune Reset
    }
}
