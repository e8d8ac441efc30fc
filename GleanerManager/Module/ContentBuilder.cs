/*
 * Creates and deletes articles for the manager through the content service that ServiceFatory
 * provides.
 */
using Gleaner.Core;
using Gleaner.IModel;

namespace GleanerManager.Module
{
    public class ContentBuilder
    {
        /// <summary>
        /// 在分类下新建并保存文章, 返回保存后的文章
        /// </summary>
        public static IGNContent NewContent(string cateID)
        {
            IGNContent content = Context.LoadModel<IGNContent>();
            content.ContentID = System.Guid.NewGuid();
            content.CateID = cateID;
            content.Title = "新建文章";
            content.ContentHtml = string.Empty;
            ServiceFatory.GetContentService().Add(content);
            // Reads the article back by its new ID, so the caller gets the stored copy rather than
            // the object filled in above.
            return ServiceFatory.GetContentService().Single(content.ContentID);
        }

        /// <summary>
        /// 删除文章及其附件文件夹
        /// </summary>
        public static void DeleteContent(IGNContent content)
        {
            ServiceFatory.GetContentService().Delete(content);
        }
    }
}
