/*
 * Declares the category operations the UI calls. They match ICategoryRepository one to one, with
 * UpdateCategory and AddCategory in place of Update and Add.
 */
using System.Collections.Generic;
using Gleaner.IModel;

namespace Gleaner.IServices
{
    public interface ICategoryService
    {
        IGNCategory Single(string key);

        List<IGNCategory> GetAllCategory();

        void UpdateCategory(IGNCategory cate);

        string AddCategory(IGNCategory obj, string selectCateID, bool isSiblingID);

        void Delete(string key);

        List<IGNCategory> GetChildrenCate(string cateID);

        List<IGNContent> GetContentByCate(string cateID);
    }
}
