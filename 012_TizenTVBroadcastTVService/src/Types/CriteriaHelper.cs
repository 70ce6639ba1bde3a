/*
 * Collects query conditions for the channel database as integer column ids mapped to text values:
 * equality and negated equality filters, IN lists, a sort list, selected columns, group-by columns
 * and an integer navigation mode. The filter maps are sorted dictionaries keyed by column id, so
 * each column keeps one condition per kind and a later call for the same column replaces the
 * earlier one. The sort, fetch and group-by lists keep call order and accept repeats. Every
 * overload turns its numbers into strings before storing them, and each private collection carries
 * a Tag attribute naming the clause it belongs to.
 */
using System.Collections.Generic;

namespace Tizen.TV.Broadcast.TVService.Types
{
    /// <summary>
    /// This class makes a criteria.
    /// </summary>
    public class TCCriteriaHelper
    {
        /// <summary>
        /// @internal Where tag.
        /// </summary>
        public enum Tag
        {
            /// <summary>
            ///  Where key value.
            /// </summary>
            Where,
            /// <summary>
            /// These entries label the private collections below through Tag attributes, one entry
            /// per collection, so Where marks m_where, SordOrder marks m_orderBy and so on.
            /// </summary>
            WhereNot,
            WhereIn,
            WhereNotIn,
            SordOrder,
            SelectedColumns,
            GroupByColumns
        };

        /// <summary>
        /// Defines the SortOrderPair
        /// </summary>
        public struct SortOrderPair
        {
            /// <summary>
            /// Integer column id and direction for one sort step; being a struct, each pair is
            /// stored by value in m_orderBy.
            /// </summary>
            public int sortColumn;
            public ESortOrder sortOrder;
        }

        /// <summary>
        /// Defines the m_navigationMode
        /// </summary>
        private int m_navigationMode = 0;

        /// <summary>
        /// The constructor of the  <see cref="CriteriaHelper" /> class.
        /// </summary>
        public TCCriteriaHelper()
        {
            // Every instance starts with empty collections and navigation mode 0, so criteria from
            // one helper never leak into another.
            m_where = new SortedDictionary<int, string>();
            m_whereNot = new SortedDictionary<int, string>();
            m_whereIn = new SortedDictionary<int, List<string>>();
            m_whereNotIn = new SortedDictionary<int, List<string>>();
            m_orderBy = new List<SortOrderPair>();
            m_fetch = new List<int>();
            m_groupBy = new List<int>();
            m_navigationMode = 0;
        }

        /// <summary>
        /// @internal Retrieves SQL Query for the requested columns
        /// </summary>
        public void Fetch(int col)
        {
            // Appends without checking for repeats: calling Fetch(2) twice leaves two entries of
            // 2, in call order.
            m_fetch.Add(col);
        }

        /// <summary>
        /// @internal Retrieves SQL Query with aggregate functions
        /// </summary>
        public void GroupBy(int col)
        {
            m_groupBy.Add(col);
        }

        [Tag(Tag.Where)]
        private SortedDictionary<int, string> m_where = new SortedDictionary<int, string>();

        /// <summary>
        /// @internal Retrieves SQL Query with WHERE clause on column, with equal value
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="columnValue"></param>
        public void Where(int columnName, string columnValue)
        {
            // Indexer assignment replaces any earlier value: Where(3, "a") then Where(3, "b")
            // leaves only "b" for column 3.
            m_where[columnName] = columnValue;
        }

        /// <summary>
        /// @internal Retrieves SQL Query with WHERE clause on column, with equal value
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="columnValue"></param>
        public void Where(int columnName, bool columnValue)
        {
            // Booleans are stored as numbers, not words: true becomes "1" and false becomes "0"
            // through the int overload.
            int asNumber = 1;
            if (columnValue == false) asNumber = 0;
            Where(columnName, asNumber);
        }

        /// <summary>
        /// @internal Retrieves SQL Query with WHERE clause on column, with equal value
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="columnValue"></param>
        public void Where(int columnName, int columnValue)
        {
            m_where[columnName] = columnValue.ToString();
        }

        /// <summary>
        /// @internal Retrieves SQL Query with WHERE clause on column, with equal value
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="columnValue"></param>
        public void Where(int columnName, ulong columnValue)
        {
            // The ulong overload keeps the whole unsigned range as text, so a value such as
            // 18446744073709551615 is stored exactly instead of overflowing an int.
            m_where[columnName] = columnValue.ToString();
        }


        [Tag(Tag.WhereNot)]
        private SortedDictionary<int, string> m_whereNot = new SortedDictionary<int, string>();
        /// <summary>
        /// @internal Retrieves SQL Query with WHERE NOT clause on column, with equal value
        /// </summary>
        public void WhereNot(int columnName, int columnValue)
        {
            // Kept in its own map, so one column may hold both an equality and a not-equal
            // condition at once.
            m_whereNot[columnName] = columnValue.ToString();
        }

        /// <summary>
        /// @internal Retrieves SQL Query with WHERE NOT clause on column, with equal value
        /// </summary>
        public void WhereNot(int columnName, ulong columnValue)
        {
            m_whereNot[columnName] = columnValue.ToString();
        }

        [Tag(Tag.WhereIn)]
        private SortedDictionary<int, List<string>> m_whereIn = new SortedDictionary<int, List<string>>();

        /// <summary>
        /// @internal Retrieves SQL Query with WHERE column IN values
        /// </summary>
        public void WhereIn(int columnName, List<int> columnValues)
        {
            // Builds a fresh string list and replaces any earlier list for the column; an empty
            // input stores an empty list, and a null input throws NullReferenceException when
            // Count is read.
            List<string> values = new List<string>();
            for (int i = 0; i < columnValues.Count; i++) values.Add(columnValues[i].ToString());
            m_whereIn[columnName] = values;
        }

        /// <summary>
        /// @internal Retrieves SQL Query with WHERE column IN values
        /// </summary>
        public void WhereIn(int columnName, List<ulong> columnValues)
        {
            List<string> values = new List<string>();
            for (int i = 0; i < columnValues.Count; i++) values.Add(columnValues[i].ToString());
            m_whereIn[columnName] = values;
        }

        [Tag(Tag.WhereNotIn)]
        private SortedDictionary<int, List<string>> m_whereNotIn = new SortedDictionary<int, List<string>>();

        [Tag(Tag.SordOrder)]
        private List<SortOrderPair> m_orderBy = new List<SortOrderPair>();
        /// <summary>
        /// @internal Retrieves SQL Query with ORDER BY clause on column, with  Ascending order
        /// </summary>
        public void OrderBy(int sortColumn)
        {
            OrderBy(sortColumn, ESortOrder.ASCENDING);
        }

        /// <summary>
        /// @internal Retrieves SQL Query with ORDER BY clause on column, with column sorting value
        /// </summary>
        public void OrderBy(int sortColumn, ESortOrder sortOrder)
        {
            SortOrderPair sop = new SortOrderPair();
            sop.sortColumn = sortColumn;
            sop.sortOrder = sortOrder;
            // Appended in call order, so OrderBy(1) then OrderBy(2, ...) gives column 1 first;
            // sorting the same column twice adds two pairs.
            m_orderBy.Add(sop);
        }

        [Tag(Tag.SelectedColumns)]
        private List<int> m_fetch = new List<int>();

        [Tag(Tag.GroupByColumns)]
        private List<int> m_groupBy = new List<int>();

        /// <summary>
        /// @internal Retrieves SQL Query without equal value
        /// </summary>
        public void RemoveWhere(int columnName)
        {
            // Removing an absent key just returns false, so this may be called for any column; the
            // sort, fetch and group-by lists are left as they are.
            m_where.Remove(columnName);
            m_whereNot.Remove(columnName);
            m_whereIn.Remove(columnName);
        }

        /// <summary>
        /// Plain integer with no range check; it starts at 0 and keeps whatever value was last
        /// assigned.
        /// </summary>
        public int NavigationMode
        {
            get
            {
                return m_navigationMode;
            }
            set
            {
                m_navigationMode = value;
            }
        }
    }
}
