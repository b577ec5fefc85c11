/*
 * Reads and writes rows of the category table through SqlServices.SqlHelper, building one
 * CategoryInfo per returned row. GetParameters creates the four named SQLite parameters used by
 * GetCount, Update and Insert. It turns null fields into DBNull.Value so that the SQL receives
 * NULL. Delete runs one statement per id and adds up the affected-row counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Models;
using IServices;
using System.Data;
using Microsoft.Data.Sqlite;

namespace ImpServices
{
    public class CategoryServices : ICategoryServices
    {
        public List<CategoryInfo> GetAll()
        {
            List<CategoryInfo> catelist = new List<CategoryInfo>();
            string sql = "select * from category";
            DataTable dt = SqlServices.SqlHelper.ExecuteDataTable(sql, null);
            foreach (DataRow dr in dt.Rows)
            {
                CategoryInfo categoryInfo = new CategoryInfo();
                
                // Every column is read with ToString, so all four fields arrive as strings, and a
                // NULL column becomes an empty string rather than null.
                categoryInfo.CategoryID = dr["id"].ToString();
                categoryInfo.CategoryName = dr["categoryName"].ToString();
                categoryInfo.LinkUrl = dr["linkUrl"].ToString();
                categoryInfo.ParentID = dr["parentID"].ToString();
                catelist.Add(categoryInfo);
            }
            return catelist;
        }

        public int GetCount(CategoryInfo categoryInfo)
        {
            // A null field matches any value, so an empty CategoryInfo counts every row.
            string sql = "select count(*) from category where (@id is null or id=@id) and (@categoryName is null or categoryName=@categoryName)"
                + " and (@linkUrl is null or linkUrl=@linkUrl) and (@parentID is null or parentID=@parentID)";
            DataTable dt = SqlServices.SqlHelper.ExecuteDataTable(sql, GetParameters(categoryInfo));
            // count(*) yields a single row with a single column, so the total sits at Rows[0][0].
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        public CategoryInfo GetById(int id)
        {
            string sql = "select * from category where id=@id";
            DataTable dt = SqlServices.SqlHelper.ExecuteDataTable(sql, new SqliteParameter("@id", id));
            return new CategoryInfo(dt);
        }

        public int Update(CategoryInfo categoryInfo)
        {
            // The row is chosen by CategoryID; if it is null, the clause id=NULL matches nothing
            // and 0 is returned.
            string sql = "update category set categoryName=@categoryName, linkUrl=@linkUrl, parentID=@parentID where id=@id";
            return SqlServices.SqlHelper.ExecuteNonQuery(sql, GetParameters(categoryInfo));
        }

        public int Delete(params int[] ids)
        {
            string sql = "delete from category where id=@id";
            int count = 0;
            // For example, Delete(3, 5) where only id 3 exists runs two deletes and returns 1,
            // while Delete() with no ids returns 0.
            foreach (int id in ids)
            {
                count += SqlServices.SqlHelper.ExecuteNonQuery(sql, new SqliteParameter("@id", id));
            }
            return count;
        }


        public int Insert(CategoryInfo categoryInfo)
        {
            string sql = "insert into category (id, categoryName, linkUrl, parentID) values (@id, @categoryName, @linkUrl, @parentID)";
            return SqlServices.SqlHelper.ExecuteNonQuery(sql, GetParameters(categoryInfo));
        }

        /// <summary>
        /// The parameter names must match the placeholders used in GetCount, Update and Insert,
        /// since all three share this array.
        /// </summary>
        private static SqliteParameter[] GetParameters(CategoryInfo categoryInfo)
        {
            return new SqliteParameter[]
            {
                new SqliteParameter("@id", (object)categoryInfo.CategoryID ?? DBNull.Value),
                new SqliteParameter("@categoryName", (object)categoryInfo.CategoryName ?? DBNull.Value),
                new SqliteParameter("@linkUrl", (object)categoryInfo.LinkUrl ?? DBNull.Value),
                new SqliteParameter("@parentID", (object)categoryInfo.ParentID ?? DBNull.Value)
            };
        }
    }
}
