/*
 * Holds one category service and one content service, both loaded through Context.LoadService in
 * the static constructor before the class is first used; every getter call returns that same
 * instance.
 */
using Gleaner.IServices;
using Gleaner.Core;

namespace GleanerManager
{
    /// <summary>
    /// 服务工厂
    /// </summary>
    public class ServiceFatory
    {
        static ICategoryService cateSvc;
        static IContentService contentSvc;
        static  ServiceFatory()
        {
            cateSvc = Context.LoadService<ICategoryService>();
            contentSvc = Context.LoadService<IContentService>();
        }
        public static ICategoryService GetCategoryService()
        {
            return cateSvc;
        }
        public static IContentService GetContentService()
        {
            return contentSvc;
        }

    }
}
