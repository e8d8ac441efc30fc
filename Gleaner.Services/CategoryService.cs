/*
 * Exposes category operations as a service by forwarding each call unchanged to one category
 * repository, which the constructor obtains from the base class. No method adds checks, caching or
 * logic of its own.
 */
using Gleaner.Core;
using Gleaner.DataProvider;
using Gleaner.IModel;
using Gleaner.IServices;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Gleaner.Services
{
    public class CategoryService: ServiceBase, ICategoryService
    {
        /// <summary>
        /// Only the constructor sets this, and every method reads it without a null check, so a
        /// null repository would throw NullReferenceException on the first call.
        /// </summary>
        private ICategoryRepository cateRespository;

        public CategoryService()
        {
            cateRespository = LoadRepository<ICategoryRepository>();
        }

        public IGNCategory Single(string key)
        {
            return cateRespository.Single(key);
        }

        public List<IGNCategory> GetAllCategory() 
        { 
            return cateRespository.GetAllCategory();    
        }

        public void UpdateCategory(IGNCategory cate) 
        {
            cateRespository.Update(cate);
        }

        /// <summary>
        /// The repository alone decides how selectCateID and isSiblingID place the new category;
        /// its returned string comes back unchanged.
        /// </summary>
        public string AddCategory(IGNCategory obj, string selectCateID, bool isSiblingID) {
            return cateRespository.Add(obj, selectCateID, isSiblingID);
        }

        public void Delete(string key)
        {
            cateRespository.Delete(key);
        }

        public List<IGNCategory> GetChildrenCate(string cateID)
        {
            return cateRespository.GetChildrenCate(cateID);
        }

        public List<IGNContent> GetContentByCate(string cateID)
        {
            return cateRespository.GetContentByCate(cateID);        
        }
    }
}
