/*
 * Declares add, update, delete and lookup by Guid for articles, as the UI uses them.
 */
using System;
using Gleaner.IModel;

namespace Gleaner.IServices
{
    public interface IContentService
    {
        void Add(IGNContent c);

        void Update(IGNContent c);

        void Delete(IGNContent c);

        IGNContent Single(Guid contentID);
    }
}
