/*
 * Converts lists of stored entities into interface lists by casting each item to Category or
 * Content, keeping their order. A null source throws at foreach, and an empty source yields an
 * empty list.
 */
using System.Collections.Generic;
using Gleaner.SQLiteProvider;
using Gleaner.IModel;

namespace Gleaner.SQLiteProvider
{
    public static class GleanerTypeExtension
    {

        public static List<IGNCategory> ToIGNCategoryList(this List<GNCategory> source)
        {
            List<IGNCategory> list = new List<IGNCategory>();
            foreach (var item in source)
            {
                list.Add((Category)item);
            }

            return list;
        }

        public static List<IGNContent> ToIGNContentList(this List<GNContent> source)
        {
            List<IGNContent> list = new List<IGNContent>();
            foreach (var item in source)
            {
                // Content's explicit operator builds a new copy, so the result is not tied to the
                // tracked entity.
                list.Add((Content)item);
            }

            return list;
        }
    }
}
