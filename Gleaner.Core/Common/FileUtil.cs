/*
 * Runs file jobs for articles on the thread pool: it deletes an article's attachment folder, or
 * copies a file and overwrites the target.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Gleaner.Common
{
    public class FileUtil
    {
        /// <summary>
        /// 异步删除文章的附件文件夹 DataBase/Accessories/&lt;contentID&gt;/
        /// </summary>
        public static Task AsynicDelFolder(Guid contentID)
        {
            // The path is resolved before the task starts, as DataBase/Accessories/<contentID>
            // under the program folder.
            string folder = SysInfo.ConvertToFullPath(Path.Combine("DataBase", "Accessories", contentID.ToString()));
            return Run(() =>
            {
                // A folder that does not exist is skipped without error.
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            });
        }

        /// <summary>
        /// 异步拷贝文件, 已有的目标文件被覆盖
        /// </summary>
        public static Task AsyncFileCopy(string source, string target)
        {
            return Run(() => File.Copy(source, target, true));
        }

        private static Task Run(Action action)
        {
            return Task.Run(() =>
            {
                try
                {
                    action();
                }
                catch (IOException e)
                {
                    // Only IOException is caught and logged, so the task still completes normally;
                    // any other exception, such as UnauthorizedAccessException, faults the
                    // returned task.
                    LogUtil.Log.Error(e);
                }
            });
        }
    }
}
