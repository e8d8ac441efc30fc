/*
 * Loads HTML template text from disk as UTF-8. The default template path is resolved to an
 * absolute path once, in the static constructor. Each load rereads the file, and a missing file
 * raises the exception from File.ReadAllText.
 */
using System.Text;
using System.IO;

namespace GleanerManager.Module
{
    public class HtmlTemplate
    {
        private static readonly  string TPL_FILE_NAME = "Component/template.html";//模版文件在程序根目录的相对路径
        private static string tplFullPath = string.Empty;//模版文件的绝对路径

        static HtmlTemplate()
        {
            tplFullPath = Gleaner.Common.SysInfo.ConvertToFullPath(TPL_FILE_NAME);
        }

        /// <summary>
        /// 加载默认的html模版
        /// </summary>
        /// <returns></returns>
        public static string LoadDefaultHtmlTemplate()
        {
             return LoadHtmlTemplate(tplFullPath);
        }

        /// <summary>
        /// 根据文件路径加载html模版
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string LoadHtmlTemplate(string path)
        {
            return File.ReadAllText(path, Encoding.UTF8);
        }
    }
}
