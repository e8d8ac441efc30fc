/*
 * Declares storage for articles, which are looked up by their Guid ContentID.
 */
using System;
using Gleaner.IModel;

namespace Gleaner.DataProvider
{
    public interface IContentRepository
    {
        void Add(IGNContent obj);

        void Update(IGNContent obj);

        void Delete(IGNContent obj);

        IGNContent Single(Guid key);
    }
}
