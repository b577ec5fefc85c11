/*
 * Tells whether a DataTable has a column with exactly the given name.
 */
using System.Data;

namespace Models
{
    static class ModelHelper
    {
        public static bool HasColumn(DataTable dt, string columnName)
        {
            // The match is ordinal and case-sensitive, so "ID" does not match "id".
            for (int n = 0; n < dt.Columns.Count; n++)
            {
                if (dt.Columns[n].ColumnName == columnName)
                    return true;
            }
            return false;
        }
    }
}
