namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ECountryGroup
    {
        PAN_EURO = 0,
        PAN_NORDIC,
        PAN_ATSC,
        ASIA_DTV,			// Japan, Korea, Taiwan, etc
        HIDE_GROUP,			/* Hidden Group */	// Only used in Testing for Development
    }
}
