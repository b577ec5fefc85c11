/*
 * Prints every category as one tab-separated line of ID, name, link and parent ID, read through
 * the ICategoryServices interface.
 */
using System;
using IServices;
using ImpServices;
using Models;

namespace Example
{
    class Program
    {
        static void Main(string[] args)
        {
            ICategoryServices services = new CategoryServices();
            foreach (CategoryInfo categoryInfo in services.GetAll())
            {
                Console.WriteLine(categoryInfo.CategoryID + "\t" + categoryInfo.CategoryName + "\t" + categoryInfo.LinkUrl + "\t" + categoryInfo.ParentID);
            }
        }
    }
}
