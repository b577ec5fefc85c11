/*
 * Tests CategoryServices against a new SQLite file for each test. The constructor points
 * CATEGORY_DB at a temp file and runs category.sql on it, and Dispose deletes the file. Each test
 * inserts rows through InsertThree and compares results as pipe-joined lines built by Line.
 */
using System;
using System.IO;
using System.Linq;
using IServices;
using ImpServices;
using Models;
using SqlServices;
using Xunit;

namespace Tests
{
    public class CategoryServicesTests : IDisposable
    {
        private readonly string file = Path.GetTempFileName();
        private readonly ICategoryServices services = new CategoryServices();

        public CategoryServicesTests()
        {
            // This must be set before any service call, because SqlHelper reads the variable on
            // every execution.
            Environment.SetEnvironmentVariable("CATEGORY_DB", "Data Source=" + file);
            SqlHelper.ExecuteNonQuery(File.ReadAllText("category.sql"), null);
        }

        public void Dispose()
        {
            File.Delete(file);
        }

        private void InsertThree()
        {
            Assert.Equal(1, services.Insert(new CategoryInfo("1", "News", "/news", "0")));
            Assert.Equal(1, services.Insert(new CategoryInfo("2", "Sport", "", "1")));
            // The null ID is filled in by the database, and later assertions expect it to be 3.
            Assert.Equal(1, services.Insert(new CategoryInfo(null, "Music", "/music", "1")));
        }

        private static string Line(CategoryInfo c)
        {
            return c.CategoryID + "|" + c.CategoryName + "|" + c.LinkUrl + "|" + c.ParentID;
        }

        [Fact]
        public void GetAllListsEveryRowAndEmptyTableGivesEmptyList()
        {
            Assert.Empty(services.GetAll());
            InsertThree();
            Assert.Equal(new[] { "1|News|/news|0", "2|Sport||1", "3|Music|/music|1" }, services.GetAll().Select(Line));
        }

        [Fact]
        public void GetByIdAndGetCount()
        {
            InsertThree();
            Assert.Equal("2|Sport||1", Line(services.GetById(2)));
            // An empty CategoryInfo counts all rows, and set fields act as filters, so ParentID 1
            // matches Sport and Music.
            Assert.Equal(3, services.GetCount(new CategoryInfo()));
            Assert.Equal(2, services.GetCount(new CategoryInfo { ParentID = "1" }));
            Assert.Equal(1, services.GetCount(new CategoryInfo(null, "Music", null, "1")));
        }

        [Fact]
        public void UpdateAndDeleteCountOnlyExistingIds()
        {
            InsertThree();
            Assert.Equal(1, services.Update(new CategoryInfo("2", "Games", "/games", "0")));
            Assert.Equal(0, services.Update(new CategoryInfo("9", "None", "", "0")));
            // Delete returns the number of rows removed, so the missing ID 9 adds nothing and IDs
            // 1 and 3 give 2.
            Assert.Equal(2, services.Delete(1, 3, 9));
            Assert.Equal(0, services.Delete(9));
            Assert.Equal(new[] { "2|Games|/games|0" }, services.GetAll().Select(Line));
        }
    }
}
