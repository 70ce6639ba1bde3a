/*
 * Turns a navigation mode, an optional id and a sort mode into conditions on a caller-supplied
 * TCCriteriaHelper, which this class only mutates. Both GetNavigationCriteria overloads forward to
 * one private builder, filling in id 0 or the default sort; the builder applies one filter per
 * mode, optionally an ordering, and records the mode in criteria.NavigationMode.
 * GetOptimumCriteria instead narrows by major and minor channel number.
 */
using System.Linq;

namespace Tizen.TV.Broadcast.TVService.Types
{
    public class NavigationModeHelper
    {
        public NavigationModeHelper()
        {
        }

        /// <summary>
        /// Passes id 0, so modes that filter by id, such as favorites or satellite, filter on 0
        /// through this overload.
        /// </summary>
        public static bool GetNavigationCriteria(ENavigationMode naviMode, TCCriteriaHelper criteria, ENavigationSortMode sortMode = ENavigationSortMode.SORT_BY_DEFAULT)
        {
            return t_GetNavigationCriteria(naviMode, sortMode, 0, criteria);
        }

        /// <summary>
        /// Supplies the id used by favorites, satellite, bouquet and genre modes; this overload
        /// never sorts by name.
        /// </summary>
        public static bool GetNavigationCriteria(ENavigationMode naviMode, ulong id, TCCriteriaHelper criteria)
        {
            return t_GetNavigationCriteria(naviMode, ENavigationSortMode.SORT_BY_DEFAULT, id, criteria);
        }

        /// <summary>
        /// Always returns true. Only radio mode adds a channel-type filter here; every other mode
        /// just sets NavigationMode.
        /// </summary>
        public static bool GetOptimumCriteria(ushort major, ushort minor, TCCriteriaHelper criteria,
            ENavigationMode naviMode = ENavigationMode.NAVIGATION_MODE_ALL)
        {
            criteria.Where(TVServiceCriteria.MajorNumber, major);
            // A minor of 65535, the largest ushort, means no minor-number condition is added.
            if( minor != 65535 )
                criteria.Where(TVServiceCriteria.MinorNumber, minor);
            if( naviMode == ENavigationMode.NAVIGATION_MODE_RADIO )
                criteria.Where(TVServiceCriteria.ChannelType, (int)BroadcastingType.BROADCASTING_RADIO);

            criteria.NavigationMode = (int)naviMode;

            return true;
        }

        private static bool t_GetNavigationCriteria(ENavigationMode naviMode, ENavigationSortMode sortMode, ulong id, TCCriteriaHelper criteria)
        {
            switch (naviMode)
            {
                // The all mode excludes one channel type instead of selecting one.
                case ENavigationMode.NAVIGATION_MODE_ALL:
                    criteria.WhereNot(TVServiceCriteria.ChannelType, (int)OtherChannelType.OTHER_CH_TYPE);
                    break;
                case ENavigationMode.NAVIGATION_MODE_FULL:
                    criteria.Where(TVServiceCriteria.ServicePurchased, (int)ServicePurchased.SERVICE_NOT_PURCHASED);

                    break;
                // Returns early: results are ordered by the favorites column instead of sortMode,
                // and criteria.NavigationMode is left unset.
                case ENavigationMode.NAVIGATION_MODE_FAVORITES:
                    criteria.Where(TVServiceCriteria.BouquetId, (int)id);
                    criteria.OrderBy(TVServiceCriteria.Favorites);
                    return true;
                case ENavigationMode.NAVIGATION_MODE_SATELLITE:
                    criteria.Where(TVServiceCriteria.SatId, (int)id);
                    break;
                case ENavigationMode.NAVIGATION_MODE_BOUQUETS:
                    criteria.Where(TVServiceCriteria.BouquetId, id);
                    break;
                case ENavigationMode.NAVIGATION_MODE_GENRES:
                    criteria.Where(TVServiceCriteria.GenreMajor, (int)id);
                    break;

                case ENavigationMode.NAVIGATION_MODE_SCRAMBLE:
                    criteria.Where(TVServiceCriteria.Scrambled, true);
                    break;
                case ENavigationMode.NAVIGATION_MODE_FREE:
                    criteria.Where(TVServiceCriteria.Scrambled, false);
                    break;
                case ENavigationMode.NAVIGATION_MODE_ANALOG:
                    criteria.Where(TVServiceCriteria.Digital, false);
                    break;
                case ENavigationMode.NAVIGATION_MODE_DIGITAL:
                    criteria.Where(TVServiceCriteria.Digital, true);
                    break;
                case ENavigationMode.NAVIGATION_MODE_TV:
                    criteria.Where(TVServiceCriteria.ChannelType, (int)BroadcastingType.BROADCASTING_TV);
                    break;
                case ENavigationMode.NAVIGATION_MODE_RADIO:
                    criteria.Where(TVServiceCriteria.ChannelType, (int)BroadcastingType.BROADCASTING_RADIO);
                    break;
                case ENavigationMode.NAVIGATION_MODE_OTHER:
                    criteria.Where(TVServiceCriteria.ChannelType, (int)BroadcastingType.BROADCASTING_OTHER);
                    break;
                case ENavigationMode.NAVIGATION_MODE_VIRTUAL:
                    criteria.Where(TVServiceCriteria.ProgramListType, (int)ProgramListType.PROGRAM_LIST_VIRTUAL);
                    break;
                // Unrecognized modes return false before any ordering or NavigationMode change,
                // leaving criteria as passed in.
                default:
                    return false;
            }

            // Only SORT_BY_NAME adds an ordering; any other value adds none here.
            switch(sortMode)
            {
                case ENavigationSortMode.SORT_BY_NAME:
                    criteria.OrderBy(TVServiceCriteria.ProgName);
                    break;
                case ENavigationSortMode.SORT_BY_DEFAULT:
                    break;
            }
            criteria.NavigationMode = (int)naviMode;
            return true;
        }
    }
}
