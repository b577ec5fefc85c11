/*
 * Declares the category operations that CategoryServices implements and that the example program
 * and tests call through.
 */
using System.Collections.Generic;
using Models;

namespace IServices
{
    public interface ICategoryServices
    {
        List<CategoryInfo> GetAll();

        int GetCount(CategoryInfo categoryInfo);

        CategoryInfo GetById(int id);

        int Update(CategoryInfo categoryInfo);

        int Delete(params int[] ids);

        int Insert(CategoryInfo categoryInfo);
    }
}
