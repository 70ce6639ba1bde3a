namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// Enumeration of AV Decoder Status
    /// </summary>
    public enum EAVStatus
    {
        AV_DECODER_STATUS_DATA_SERVICE = 0,
        AV_DECODER_STATUS_SCRAMBLE = 1,
        AV_DECODER_STATUS_NO_SCRAMBLE = 2,
        AV_DECODER_STATUS_NOT_AVAILABLE_SERVICE = 3,
    }
}
