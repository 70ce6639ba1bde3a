namespace Tizen.TV.Broadcast.TVService.Types
{
    public enum ERegion
    {
        REGION_UNKNOWN = 0,
        REGION_KOR,
        REGION_USA,
        REGION_BRA,
        REGION_PANEURO,
        REGION_CHI,
        REGION_HKG,
        REGION_PANNORDIG,
        REGION_ASIA_ATV,
        REGION_ASIA_DTV,
        REGION_TAIWAN,
        REGION_NORTHAFRICA,
        REGION_PHI,
        REGION_COLOMBIA,
        REGION_CHILE,
        REGION_PERU,
        REGION_JPN,
        REGION_SA_ATV,
        // For South America's extension support
        REGION_ARG_DTV,
        REGION_ED_DTV,
        REGION_URUGUAY,
        REGION_PARAGUAY,
        /*Tizen Support*/
        REGION_SOUTHAFRICA,
        REGION_INDIA_ATV,
        REGION_CHI_ATV,
        REGION_SELA_ATV,/**< South East Latin America ATV Standard */
        REGION_SELA_DTV,
        REGION_SELA_ISDB,/**< ISDB-T for South East Latin America region, PanamÃ¡, Equador, Colombia, Venezuela, Peru, Bolivia, Chile */
        REGION_PANAMA,
        REGION_EQUADOR,
        REGION_PHI_DTV,
        REGION_INDIA_DTV,
        REGION_AFRICA_DTV,
        REGION_AFRICA_ATV,
        REGION_CUBA,
        REGION_SELA_ATSC,/**< ATSC for South East Latin America region */
        REGION_MAX,
    };
}
