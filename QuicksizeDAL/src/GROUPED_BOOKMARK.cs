/*
 * Selects the grouped bookmarks whose every linked option is among a given set of options, and
 * looks up a bookmark's template name on demand. getGroupedBookmarks joins the option IDs into a
 * comma list and formats it, with table and column names inherited from GensetDataDAO, into one
 * SQL query. It runs that query on the shared GensetDataConnexion and turns each row into a
 * GROUPED_BOOKMARK holding its ID, name and template ID. templateName later uses that template ID
 * for its own query on the same connection.
 */
using QuickSizeBO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;

namespace QuicksizeDAL
{
    public class GROUPED_BOOKMARK : GensetDataDAO
    {
        public static List<GROUPED_BOOKMARK> getGroupedBookmarks(List<OPTION> options)
        {
            List<GROUPED_BOOKMARK> templates_booksmarks = new List<GROUPED_BOOKMARK>();
            StringBuilder sql = new StringBuilder();
            string groupedOptions = "";
            

            // isfirst keeps the comma off the front of the list, so options with IDs 3, 5 and 9
            // give "3,5,9".
            bool isfirst = true;
            foreach (OPTION opt in options)
            {
                if (isfirst)
                {
                    groupedOptions += opt.ID_OPTION.ToString();
                    isfirst = false;
                }
                else
                    groupedOptions += "," + opt.ID_OPTION.ToString();
            }
            object[] arg = { tab_GROUPED_BOOKMARK, col_ID_GROUPED_BOOKMARK, col_BOOKMARK_NAME, col_ID_TEMPLATE_DOC, col_ID_OPTION, tab_OPTION_GROUP, groupedOptions };

            
                   // The subquery counts two things for each grouped bookmark in the option-group
                   // table: all its option rows, and only the rows whose option is in the list.
                   // Only groups where both counts are equal are kept. Example: a group linked to
                   // options 3 and 5 passes with "3,5,9" (2 = 2) but not with "3" (2 vs 1). A
                   // group with no listed option has no row in the second count and drops out of
                   // the inner join.
                   sql.AppendFormat(
                     @"select
	{0}.{1},
	{0}.{2},
	{0}.{3}
from
	{0} where {1} in
	(
		select 
			ALLGROUPBOOKMARK.{1}
		from
			(select 
				{1},
				count({4}) as TOTAL_OPT
			from
				{5}
			group by {1}) as ALLGROUPBOOKMARK
			inner join (
			select 
				{1},
				count({4}) as SELECTED_OPT
			from
				{5}
			where 
				{4} in ({6})
			group by {1} 
			) as RESTRICTEDGROUPBOOKMARK ON ALLGROUPBOOKMARK.{1} = RESTRICTEDGROUPBOOKMARK.{1}
		where
			TOTAL_OPT = SELECTED_OPT
	)"
                 , arg);
            



            using (SQLiteCommand command = new SQLiteCommand(sql.ToString(), GensetDataConnexion))
            using (SQLiteDataReader dataReader = command.ExecuteReader())
            if (dataReader.HasRows)
            {
                while (dataReader.Read())
                {
                    templates_booksmarks.Add(new GROUPED_BOOKMARK() { ID_GROUPED_BOOKMARK = Convert.ToInt32(dataReader[col_ID_GROUPED_BOOKMARK]), ID_TEMPLATE_DOC = Convert.ToInt32(dataReader[col_ID_TEMPLATE_DOC]), BOOKMARK_NAME = dataReader[col_BOOKMARK_NAME].ToString() });
                } 
            }

            return templates_booksmarks;
        }
        public int ID_GROUPED_BOOKMARK { get; set; }
        public string BOOKMARK_NAME { get; set; }
        public int ID_TEMPLATE_DOC { get; set; }

        private string _templateName = null;
        public string templateName
        {
            get
            {
                // If no row matches, the field stays null, so the query runs again on the next
                // read.
                if (_templateName == null)
                {
                    _queryBuilder = new StringBuilder();
                    object[] arg = { col_TEMPLATE_NAME, tab_TEMPLATE_DOC, col_ID_TEMPLATE_DOC, ID_TEMPLATE_DOC };
                    _queryBuilder.AppendFormat("SELECT {0} FROM {1} where {2} = '{3}' ", arg);
                    using (_command = new SQLiteCommand(_queryBuilder.ToString(), GensetDataConnexion))
                    using (_dataReader = _command.ExecuteReader())
                    if (_dataReader.HasRows)
                    {
                        _dataReader.Read();
                        _templateName = _dataReader[col_TEMPLATE_NAME].ToString();
                    }
                }
                return _templateName;
            }
        }
    }
}
