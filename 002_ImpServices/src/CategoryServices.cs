using System;
using System.Collections.Generic;
using System.Linq;
using Models;
using IServices;
using System.Data;

namespace ImpServices
{
    /// <summary>
    /// Only GetAll does anything; the other members throw NotImplementedException.
    /// </summary>
    public class CategoryServices : ICategoryServices
    {
        public List<CategoryInfo> GetAll()
        {
            List<CategoryInfo> catelist = new List<CategoryInfo>();
            // Selects all columns, but only id, categoryName, linkUrl and parentID are read.
            string sql = "select * from category";
            DataTable dt = SqlServices.SqlHelper.ExecuteDataTable(sql, null);
            // Builds one CategoryInfo per row; an empty table yields an empty list, never null.
            foreach (DataRow dr in dt.Rows)
            {
                CategoryInfo categoryInfo = new CategoryInfo();
                
                // Every column is stored as text via ToString, so a database NULL becomes the
                // empty string rather than failing; a missing column name throws.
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
            throw new NotImplementedException();
        }

        public int GetById(int id)
        {
            throw new NotImplementedException();
        }

        public int Update(CategoryInfo categoryInfo)
        {
            throw new NotImplementedException();
        }

        public int Delete(params int[] ids)
        {
            throw new NotImplementedException();
        }


        public int Insert(CategoryInfo categoryInfo)
        {
            throw new NotImplementedException();
        }
    }
}
