/*
 * Checks how the CategoryInfo DataTable constructor fills its fields: only the first row is read,
 * and columns match only by exact name.
 */
using System;
using System.Data;
using Models;
using Xunit;

namespace Tests
{
    public class CategoryInfoTests
    {
        [Fact]
        public void ReadsFirstRowOnlyAndColumnsByExactName()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id");
            dt.Columns.Add("categoryName");
            dt.Columns.Add("LinkURL");
            // With no rows, the constructor throws IndexOutOfRangeException, so an empty table
            // gives no object.
            Assert.Throws<IndexOutOfRangeException>(() => new CategoryInfo(dt));
            dt.Rows.Add(null, "News", "/news");
            dt.Rows.Add("2", "Sport", "/sport");
            CategoryInfo categoryInfo = new CategoryInfo(dt);
            Assert.Equal("", categoryInfo.CategoryID);
            Assert.Equal("News", categoryInfo.CategoryName);
            // LinkURL does not match LinkUrl exactly, and the table has no parent column, so both
            // stay null.
            Assert.Null(categoryInfo.LinkUrl);
            Assert.Null(categoryInfo.ParentID);
            // A DBNull name makes the constructor throw InvalidCastException, even though the
            // row's null id still gave an empty CategoryID.
            dt.Rows[0]["categoryName"] = DBNull.Value;
            Assert.Throws<InvalidCastException>(() => new CategoryInfo(dt));
        }
    }
}
