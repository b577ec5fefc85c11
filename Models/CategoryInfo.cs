/*
 * Holds one category's id, name, link address and parent id as strings. Callers fill it field by
 * field or from the first row of a DataTable, and only the columns the table actually contains are
 * copied.
 */
using System;

using System.Data;

namespace Models
{
	/// <summary>
	/// 分类实体实现类
	/// </summary>
	[Serializable]
	public class CategoryInfo
	{
		#region Model
		private string _categoryid;
		private string _categoryName;
		private string _linkUrl;
		private string _parentID;
        /// <summary>
		/// 分类编号
		/// </summary>
		public string CategoryID
		{
			set{ _categoryid=value;}
			get{return _categoryid;}
		}
		/// <summary>
		/// 分类名称
		/// </summary>
		public string CategoryName
		{
			set{ _categoryName=value;}
			get{return _categoryName;}
		}
		/// <summary>
		/// 链接地址
		/// </summary>
		public string LinkUrl
		{
			set{ _linkUrl=value;}
			get{return _linkUrl;}
		}
		/// <summary>
		/// 分类父ID
		/// </summary>
		public string ParentID
		{
			set{ _parentID=value;}
			get{return _parentID;}
		}
		#endregion Model
        #region 构造函数
        public CategoryInfo() { }
        public CategoryInfo(string categoryID, string categoryName, string linkUrl, string parentID)
        {
            this.CategoryID = categoryID;
            this.CategoryName = categoryName;
            this.LinkUrl = linkUrl;
            this.ParentID = parentID;
        }
        /// <summary>
        /// Reads only dt.Rows[0], so an empty table makes the indexer throw, and any absent column
        /// leaves its property null.
        /// </summary>
        public CategoryInfo(DataTable dt)
        {
            if (ModelHelper.HasColumn(dt, "id"))
            {
                // ToString accepts any column type, so a numeric id such as 7 becomes "7".
                this.CategoryID = dt.Rows[0]["id"].ToString();
            }
            if (ModelHelper.HasColumn(dt, "categoryName"))
            {
                // Unlike the id, these casts need string cells, and a DBNull cell throws
                // InvalidCastException.
                this.CategoryName = (string)dt.Rows[0]["categoryName"];
            }
            if (ModelHelper.HasColumn(dt, "parentID"))
            {
                this.ParentID = (string)dt.Rows[0]["parentID"];
            }
            if (ModelHelper.HasColumn(dt, "linkUrl"))
            {
                this.LinkUrl = (string)dt.Rows[0]["linkUrl"];
            }
        }
        #endregion
    }
}
