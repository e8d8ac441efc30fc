/*
 * An article record: a Guid key, the string ID of its category, a title, an HTML body, several
 * text fields, a deleted flag, two optional times and a password.
 */
using System;

namespace Gleaner.IModel
{
    /// <summary>
    /// 文章
    /// </summary>
    public interface IGNContent
    {
        Guid ContentID { get; set; }

        string CateID { get; set; }

        string Title { get; set; }

        string ContentHtml { get; set; }

        string Keyword { get; set; }

        int Icon { get; set; }

        string Images { get; set; }

        string Tags { get; set; }

        bool IsDeleted { get; set; }

        DateTime? TimeCreate { get; set; }

        DateTime? TimeEdit { get; set; }

        string RemarkStr1 { get; set; }

        string Attachment { get; set; }

        /// <summary>
        /// After an article is unlocked, the tests expect this to be an empty string.
        /// </summary>
        string Pwd { get; set; }
    }
}
