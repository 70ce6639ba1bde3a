namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EDsmDataServiceType
    {
        DSM_DATASERVICE_TYPE_MHEG = 0, // UK MHEG
        DSM_DATASERVICE_TYPE_MHP,      // Europe MHP
        DSM_DATASERVICE_TYPE_GINGA,    // Brazil GINGA
        DSM_DATASERVICE_TYPE_DEFAULT   // any kind of data service
    }
}
