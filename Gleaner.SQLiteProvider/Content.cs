/*
 * Content holds a detached, in-memory copy of a stored GNContent row behind the IGNContent
 * interface, so callers can read values without the tracking entity. The constructor and the
 * explicit conversion each copy the same fourteen properties one by one. RemarkInt and RemarkTime1
 * on the entity are not carried over. ContentRepository.Single uses the constructor and
 * GleanerTypeExtension uses the cast, so a new property must be added to both.
 */
using Gleaner.IModel;
using System;
namespace Gleaner.SQLiteProvider
{
    public class Content:IGNContent
    {
        /// <summary>
        /// The object initializer in the explicit conversion relies on this parameterless
        /// constructor, which leaves every property at its default.
        /// </summary>
        public Content() { }
        public Content(GNContent c)
        {
            this.CateID = c.CateID;
            this.Attachment = c.Attachment;
            this.ContentHtml = c.ContentHtml;
            this.ContentID = c.ContentID;
            this.Icon = c.Icon;
            this.Images = c.Images;
            this.IsDeleted = c.IsDeleted;
            this.Keyword = c.Keyword;
            this.RemarkStr1 = c.RemarkStr1;
            this.Tags = c.Tags;
            this.TimeCreate = c.TimeCreate;
            this.TimeEdit = c.TimeEdit;
            this.Title = c.Title;
            this.Pwd=c.Pwd;
        }

        /// <summary>
        /// Reading c.CateID on a null argument throws NullReferenceException, so the cast never
        /// yields null.
        /// </summary>
        public static explicit operator Content(GNContent c)
        {
            return new Content
            {
                CateID = c.CateID,
                Attachment = c.Attachment,
                ContentHtml = c.ContentHtml,
                ContentID = c.ContentID,
                Icon = c.Icon,
                Images = c.Images,
                IsDeleted = c.IsDeleted,
                Keyword = c.Keyword,
                RemarkStr1 = c.RemarkStr1,
                Tags = c.Tags,
                TimeCreate = c.TimeCreate,
                TimeEdit = c.TimeEdit,
                Title = c.Title,
                Pwd=c.Pwd
            };
        }

        public Guid ContentID { get; set; }

        public string CateID { get; set; }

        public string Title { get; set; }

        public string ContentHtml { get; set; }

        public string Keyword { get; set; }

        public int Icon { get; set; }

        public string Images { get; set; }

        public string Tags { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// Nullable because the entity's TimeCreate and TimeEdit columns allow null.
        /// </summary>
        public DateTime? TimeCreate { get; set; }

        public DateTime? TimeEdit { get; set; }

        public string RemarkStr1 { get; set; }

        public string Attachment { get; set; }

        public string Pwd { get; set; }
    }
}
