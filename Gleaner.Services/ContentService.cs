/*
 * Forwards content add, update, delete and lookup straight to one content repository obtained once
 * at construction, adding no checks of its own.
 */
using Gleaner.Core;
using Gleaner.DataProvider;
using Gleaner.IModel;
using Gleaner.IServices;
using System;
using System.Linq;

namespace Gleaner.Services
{
    public class ContentService : ServiceBase, IContentService
    {
        private IContentRepository contentRepository;

        public ContentService()
        {
            contentRepository = LoadRepository<IContentRepository>();
        }

        public void Add(IGNContent c)
        {

            contentRepository.Add(c);
        }

        public void Update(IGNContent c)
        {
            contentRepository.Update(c);
        }

        public void Delete(IGNContent c)
        {
            contentRepository.Delete(c);
        }

        /// <summary>
        /// Content is looked up by Guid, while CategoryService uses string keys; the repository's
        /// result is returned unchanged.
        /// </summary>
        public IGNContent Single(Guid contentID)
        {
            return contentRepository.Single(contentID);
        }
    }
}
