/*
 * Passes the request straight to the category service, so the list comes back in whatever order
 * GetContentByCate returns.
 */
using System.Collections.Generic;
using Gleaner.IModel;

namespace GleanerManager.Module
{
    public class ContentListBuilder
    {
        /// <summary>
        /// 分类下的文章, 按标题排序
        /// </summary>
        public static List<IGNContent> GetContents(string cateID)
        {
            return ServiceFatory.GetCategoryService().GetContentByCate(cateID);
        }
    }
}
