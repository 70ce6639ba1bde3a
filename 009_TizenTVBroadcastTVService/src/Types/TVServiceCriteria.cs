// Column ids NavigationModeHelper filters by: the ServiceDataTag number of the same meaning, or a number of its own.
namespace Tizen.TV.Broadcast.TVService.Types
{
    public static class TVServiceCriteria
    {
        /// <summary>
        /// These casts from EServiceDataTag are made at compile time, so the ids stay equal to the
        /// tag numbers, and renumbering that enum moves them too.
        /// </summary>
        public const int ChannelType = (int)EServiceDataTag.CHANNEL_TYPE;
        public const int Digital = (int)EServiceDataTag.DIGITAL;
        public const int MajorNumber = (int)EServiceDataTag.MAJOR;
        public const int MinorNumber = (int)EServiceDataTag.MINOR;
        public const int ProgName = (int)EServiceDataTag.SERVICE_NAME;
        public const int Scrambled = (int)EServiceDataTag.SCRAMBLED;
        public const int Favorites = (int)EServiceDataTag.FAVORITE_ORDER;
        public const int BouquetId = (int)EServiceDataTag.BOUQUET_ID;
        public const int SatId = (int)EServiceDataTag.SATELLITE_ID;
        /// <summary>
        /// These three are fixed numbers with no EServiceDataTag counterpart; a change to that enum
        /// leaves them at 131, 132 and 133.
        /// </summary>
        public const int GenreMajor = 131;
        public const int ServicePurchased = 132;
        public const int ProgramListType = 133;
    }

    /// <summary>
    /// Members are numbered implicitly from zero: BROADCASTING_TV is 0, BROADCASTING_RADIO 1 and
    /// BROADCASTING_OTHER 2.
    /// </summary>
    public enum BroadcastingType { BROADCASTING_TV, BROADCASTING_RADIO, BROADCASTING_OTHER }
    public enum OtherChannelType { OTHER_CH_TYPE }
    public enum ServicePurchased { SERVICE_NOT_PURCHASED }
    public enum ProgramListType { PROGRAM_LIST_VIRTUAL }
}
