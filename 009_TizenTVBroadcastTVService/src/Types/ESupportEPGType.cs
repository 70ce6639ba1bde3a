namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This enumerator defines EPG service for 3rd party.
    /// </summary>
    /// <since_tizen>9</since_tizen>
    public enum ESupportEPGType
    {
        USE_QUAVILOR_EPG_ONLY,
        USE_MHEG_EPG_ONLY,
        USE_MHEG_EPG_IF_AVAILABLE
    }
}
