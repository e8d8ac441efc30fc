/*
 * The repository adds, updates, deletes and reads content rows. Each call opens its own
 * GNDataEntity context and disposes it before returning, so no tracked entity outlives a call.
 * Writes copy values into a GNContent and save them. Lookups find the row by ContentID with
 * FirstOrDefault. Deletes also ask FileUtil.AsynicDelFolder to remove the folder for that id, and
 * Single returns a Content copy or null.
 */
using System;
using System.Linq;
using Gleaner.IModel;
using Gleaner.SQLiteProvider;
using Gleaner.DataProvider;
using Gleaner.Common;
namespace Gleaner.SQLiteProvider
{
    class ContentRepository:IContentRepository
    {
        /// <summary>
        /// The obj.TimeCreate and obj.TimeEdit values are ignored, and both timestamps are stamped
        /// here instead.
        /// </summary>
        public void Add(IGNContent obj)
        {
            using(var db=new GNDataEntity())
            {
                GNContent gnCont=new GNContent();
                gnCont.ContentID = obj.ContentID;
                gnCont.Attachment = obj.Attachment;
                gnCont.CateID = obj.CateID;
                gnCont.ContentHtml = obj.ContentHtml;
                gnCont.Icon = obj.Icon;
                gnCont.Images = obj.Images;
                gnCont.IsDeleted = obj.IsDeleted;
                gnCont.Keyword = obj.Keyword;
                gnCont.RemarkStr1 = obj.RemarkStr1;
                gnCont.Tags = obj.Tags;
                gnCont.TimeCreate = DateTime.Now;
                // Copying TimeCreate, rather than calling DateTime.Now a second time, makes the
                // two times exactly equal on a new row.
                gnCont.TimeEdit = gnCont.TimeCreate;
                gnCont.Title = obj.Title;
                gnCont.Pwd = obj.Pwd;
                db.AddToGNContent(gnCont);
                // ContentID is the entity key, so saving a row whose id already exists is expected
                // to fail and raise an exception here.
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Unlike the other Add, this overload stores the caller's timestamps unchanged.
        /// </summary>
        public void Add(Guid contentID, string cateID, string title, string contentHtml, string keyword, int icon, string images, string tags, bool isDeleted, DateTime timeCreate, DateTime timeEdit, string remarkStr1, string attachment, string pwd)
        {
            using (var db = new GNDataEntity())
            {
                GNContent gnCont = new GNContent();
                gnCont.ContentID = contentID;
                gnCont.CateID = cateID;
                gnCont.Attachment = attachment;
                gnCont.ContentHtml = contentHtml;
                gnCont.Icon = icon;
                gnCont.Images = images;
                gnCont.IsDeleted = isDeleted;
                gnCont.Keyword = keyword;
                gnCont.Tags = tags;
                gnCont.TimeCreate = timeCreate;
                gnCont.TimeEdit = timeEdit;
                gnCont.Title = title;
                gnCont.RemarkStr1 = remarkStr1;
                gnCont.Pwd = pwd;
                db.AddToGNContent(gnCont);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// If no row has obj.ContentID, the method returns without saving or signalling. ContentID
        /// and TimeCreate are never changed.
        /// </summary>
        public void Update(IGNContent obj)
        {
            using (var db = new GNDataEntity())
            {
                var gnCont = db.GNContent.FirstOrDefault(i => i.ContentID == obj.ContentID);
                // No row is created when the id is missing; only an existing row is updated.
                if (gnCont != null)
                {
                    gnCont.Attachment = obj.Attachment;
                    gnCont.CateID = obj.CateID;
                    gnCont.ContentHtml = obj.ContentHtml;
                    gnCont.Icon = obj.Icon;
                    gnCont.Images = obj.Images;
                    gnCont.IsDeleted = obj.IsDeleted;
                    gnCont.Keyword = obj.Keyword;
                    gnCont.RemarkStr1 = obj.RemarkStr1;
                    gnCont.Tags = obj.Tags;
                    // The stored creation time stays; the edit time is the current local time.
                    gnCont.TimeEdit = DateTime.Now;
                    gnCont.Title = obj.Title;
                    gnCont.Pwd = obj.Pwd;
                    db.SaveChanges();
                }
            }

        }

        /// <summary>
        /// The folder removal below runs even when no row matched. A repeated delete therefore
        /// still asks to remove the folder.
        /// </summary>
        public void Delete(IGNContent obj)
        {
            using (var db = new GNDataEntity())
            {
                var gnCont = db.GNContent.FirstOrDefault(i => i.ContentID == obj.ContentID);
                if (gnCont != null)
                {
                    db.DeleteObject(gnCont);
                    db.SaveChanges();
                }
            }
            // This call sits outside the using block, so it runs after the row deletion has been
            // saved and the context disposed.
            FileUtil.AsynicDelFolder(obj.ContentID);
        }

        public void Delete(Guid key)
        {
            using (var db = new GNDataEntity())
            {
                var gnCont = db.GNContent.FirstOrDefault(i => i.ContentID == key);
                if (gnCont != null)
                {
                    db.DeleteObject(gnCont);
                    db.SaveChanges();
                }
            }
            // It runs whether or not a row was found, as in the other Delete.
            FileUtil.AsynicDelFolder(key);
        }

        /// <summary>
        /// Returns null when the key is not found.
        /// </summary>
        public IGNContent Single(Guid key)
        {
            using (var db = new GNDataEntity())
            {
                var gnCont = db.GNContent.FirstOrDefault(i => i.ContentID == key);
                if (gnCont != null)
                {
                    // The copy is made while the context is still open. The caller gets plain
                    // values rather than an entity tied to a disposed context.
                    return new Content(gnCont);
                }
            }
            return null;
        }
    }
}
