/*
 * Base class for the data tests. The instance fields resolve the category and content services,
 * the constructor wipes both tables in the program's database file, and the helpers create models
 * through Context.LoadModel and store them through those services. The assembly attribute turns
 * off parallel test runs, because every test shares one database file and one attachment folder
 * tree.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using Gleaner.Common;
using Gleaner.Core;
using Gleaner.IModel;
using Gleaner.IServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gleaner.Tests
{
    /// <summary>
    /// Empties the program's database file in the test output before each test; stores through the
    /// services as Context.LoadService resolves them.
    /// </summary>
    public abstract class TestData
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so the services are resolved before
        /// the tables are wiped.
        /// </summary>
        protected readonly ICategoryService cateSvc = Context.LoadService<ICategoryService>();
        protected readonly IContentService contentSvc = Context.LoadService<IContentService>();

        protected TestData()
        {
            using (var connection = new SQLiteConnection("data source=" + SysInfo.ConvertToFullPath("DataBase/Gleaner.db")))
            {
                connection.Open();
                // Only the rows are deleted; folders under DataBase/Accessories left by earlier
                // tests stay on disk.
                using (var command = new SQLiteCommand("DELETE FROM GNContent; DELETE FROM GNCategory;", connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the CateID the service generated; pass an empty selectCateID for a top-level
        /// category.
        /// </summary>
        protected string AddCategory(string name, string selectCateID, bool isSibling = false)
        {
            IGNCategory cate = Context.LoadModel<IGNCategory>();
            cate.CateName = name;
            return cateSvc.AddCategory(cate, selectCateID, isSibling);
        }

        protected IGNContent AddContent(string cateID, string title, string html = "", string pwd = null)
        {
            IGNContent content = Context.LoadModel<IGNContent>();
            // Every article gets a fresh Guid, and the same model is returned, so callers can look
            // it up again by ContentID.
            content.ContentID = Guid.NewGuid();
            content.CateID = cateID;
            content.Title = title;
            content.ContentHtml = html;
            content.Pwd = pwd;
            contentSvc.Add(content);
            return content;
        }

        protected static string AccessoriesFolder(Guid contentID)
        {
            return SysInfo.ConvertToFullPath("DataBase/Accessories/" + contentID);
        }

        /// <summary>Folder removal runs in the background; waits up to five seconds for it.</summary>
        protected static bool WaitUntilGone(string folder)
        {
            // 50 polls of 100 ms give the five-second limit, and the result is the final check, so
            // a folder that disappears during the last sleep still counts as gone.
            for (int i = 0; i < 50 && Directory.Exists(folder); i++)
            {
                Thread.Sleep(100);
            }
            return !Directory.Exists(folder);
        }
    }
}
