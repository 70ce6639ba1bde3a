namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum EResolutionMode
    {
        RESOLUTION_MODE_UNKNOWN = -1,    //Default value.
        RESOLUTION_MODE_SD = 0,          //D TV Status OFF, SD
        RESOLUTION_MODE_HD = 1,          //D TV Status OFF, HD
        RESOLUTION_MODE_FULLHD = 2       //D TV Status OFF, FULLHD
        ,RESOLUTION_MODE_UD_3840 = 3
        ,RESOLUTION_MODE_UD = 4                 //D TV Status OFF, UD
        ,RESOLUTION_MODE_PC = 5                 //D TV Status OFF, PC
    };
}
