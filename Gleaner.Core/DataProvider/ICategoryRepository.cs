/*
 * Declares category storage by string key: get one, get all, update, add, delete, list a
 * category's children and list its articles. Add also takes a selected category ID and a sibling
 * flag, and returns a string.
 */
using System.Collections.Generic;
using Gleaner.IModel;

namespace Gleaner.DataProvider
{
    public interface ICategoryRepository
    {
        IGNCategory Single(string key);

        List<IGNCategory> GetAllCategory();

        void Update(IGNCategory cate);

        string Add(IGNCategory obj, string selectCateID, bool isSiblingID);

        void Delete(string key);

        List<IGNCategory> GetChildrenCate(string cateID);

        List<IGNContent> GetContentByCate(string cateID);
    }
}
