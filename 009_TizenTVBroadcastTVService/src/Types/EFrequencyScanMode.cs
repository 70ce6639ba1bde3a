namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EFrequencyScanMode
    {
        FREQUENCY_SCAN_DIRECT = 0,			// jump
        FREQUENCY_SCAN_UP,				// one step up
        FREQUENCY_SCAN_DOWN				// one step down
    }
}
