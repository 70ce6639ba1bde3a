namespace Tizen.TV.Broadcast.TVService.Types
{
    // Hierarchical Modulation order 
    // Reference.
    // TR 101 198-3 v1.3.1 (2005-01)
    // Service information; Part 3: Requirements for implementation of DVB-SI in IRDs
    // from service_descriptor
    public enum EDVBTHierarchyInfo
    {
        DVBT_HIERARCHY_INFORMATION_NON = 0, //none (0000)
        DVBT_HIERARCHY_INFORMATION_A_1, //alpha=1 (0001)
        DVBT_HIERARCHY_INFORMATION_A_2, //alpha=2 (0010)
        DVBT_HIERARCHY_INFORMATION_A_4, //alpha=4 (0011)
        DVBT_HIERARCHY_INFORMATION_UNKNOWN = 8	//unknown
    }
}
