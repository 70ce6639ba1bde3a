using System.Linq;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class NavigationModeHelper
    {
        public NavigationModeHelper()
        {
        }

        public static bool GetNavigationCriteria(NavigationMode naviMode, CriteriaHelper criteria, NavigationSortMode sortMode = NavigationSortMode.Default)
        {
            return t_GetNavigationCriteria(naviMode, sortMode, 0, criteria);
        }

        public static bool GetNavigationCriteria(NavigationMode naviMode, ulong id, CriteriaHelper criteria)
        {
            return t_GetNavigationCriteria(naviMode, NavigationSortMode.Default, id, criteria);
        }

        public static bool GetOptimumCriteria(ushort major, ushort minor, CriteriaHelper criteria,
            NavigationMode naviMode = NavigationMode.All)
        {
            criteria.Where(TVServiceCriteria.MajorNumber, major);
            if( minor != 65535 )
                criteria.Where(TVServiceCriteria.MinorNumber, minor);
            if( naviMode == NavigationMode.Radio )
                criteria.Where(TVServiceCriteria.ChannelType, (int)BroadcastingType.BROADCASTING_RADIO);

            criteria.NavigationMode = (int)naviMode;

            return true;
        }

        private static bool t_GetNavigationCriteria(NavigationMode naviMode, NavigationSortMode sortMode, ulong id, CriteriaHelper criteria)
        {
            switch (naviMode)
            {
                case NavigationMode.All:
                    criteria.WhereNot(TVServiceCriteria.ChannelType, (int)OtherChannelType.OTHER_CH_TYPE);
                    break;
                case NavigationMode.Full:
                    criteria.Where(TVServiceCriteria.ServicePurchased, (int)ServicePurchased.SERVICE_NOT_PURCHASED);

                    break;
                case NavigationMode.Favorites:
                    criteria.Where(TVServiceCriteria.BouquetId, (int)id);
                    criteria.OrderBy(TVServiceCriteria.Favorites);
                    return true;
                case NavigationMode.Satellite:
                    criteria.Where(TVServiceCriteria.SatId, (int)id);
                    break;
                case NavigationMode.Bouquets:
                    criteria.Where(TVServiceCriteria.BouquetId, id);
                    break;
                case NavigationMode.Genres:
                    criteria.Where(TVServiceCriteria.GenreMajor, (int)id);
                    break;

                case NavigationMode.Scrambled:
                    criteria.Where(TVServiceCriteria.Scrambled, true);
                    break;
                case NavigationMode.Free:
                    criteria.Where(TVServiceCriteria.Scrambled, false);
                    break;
                case NavigationMode.Analog:
                    criteria.Where(TVServiceCriteria.Digital, false);
                    break;
                case NavigationMode.Digital:
                    criteria.Where(TVServiceCriteria.Digital, true);
                    break;
                case NavigationMode.TV:
                    criteria.Where(TVServiceCriteria.ChannelType, (int)BroadcastingType.BROADCASTING_TV);
                    break;
                case NavigationMode.Radio:
                    criteria.Where(TVServiceCriteria.ChannelType, (int)BroadcastingType.BROADCASTING_RADIO);
                    break;
                case NavigationMode.Other:
                    criteria.Where(TVServiceCriteria.ChannelType, (int)BroadcastingType.BROADCASTING_OTHER);
                    break;
                case NavigationMode.Virtual:
                    criteria.Where(TVServiceCriteria.ProgramListType, (int)ProgramListType.PROGRAM_LIST_VIRTUAL);
                    break;
                default:
                    return false;
            }

            switch(sortMode)
            {
                case NavigationSortMode.BYNAmE:
                    criteria.OrderBy(TVServiceCriteria.ProgName);
                    break;
                case NavigationSortMode.Default:
                    break;
            }
            criteria.NavigationMode = (int)naviMode;
            return true;
        }
    }
}
