using System;
using System.IO;
using Gleaner.Common;
using System.Text.RegularExpressions;

namespace GleanerManager.Module
{
    /// <summary>
    /// 将富文本编辑器中文档的图片路径修改为我们附件文件夹的地址，并且将其中文件拷贝到该文件夹
    /// </summary>
    public class HtmlParser
    {
        private string accessoriesPath = string.Empty;//附件地址
        private string contentID = string.Empty;
        private string contentHtml = string.Empty;
        private string accessoriesFullPath = string.Empty;
        public HtmlParser(string _contentID, string _contentHTML)
        {
            this.contentID = _contentID;
            this.contentHtml = _contentHTML;

            // This relative form is what goes into the HTML; for content id X it is
            // ../../DataBase/Accessories/X/.
            this.accessoriesPath = @"../../DataBase/" + @"Accessories/" + contentID + @"/";

            string editorDir = Path.Combine(SysInfo.ApplicationBaseDirectory, "Component/EDITOR");
            string accFullPath= SysInfo.ConvertToFullPath(editorDir,accessoriesPath);
            // The folder is created up front so the copies made during Parse have a target.
            if (!Directory.Exists(accFullPath))
            {
                Directory.CreateDirectory(accFullPath);
            }
            this.accessoriesFullPath = accFullPath;
        }

       
        public string Parse()
        {
            // This pass must run first, because its replacements carry no drive letter and so the
            // second pass cannot match them again. The file group takes the last path segment,
            // which must be at least three characters and start and end with a word character.
            string parsedHtml = Regex.Replace(contentHtml, @"file:///[a-z]:/.+?/(?<file>\w[^/]+?\w\.(gif|bmp|png|jpg|jpeg|swf))", SelectiveReplacement, RegexOptions.IgnoreCase);
            parsedHtml = Regex.Replace(parsedHtml, @"[a-z]:\\.+?\\(?<file>\w[^\\]+?\w\.(gif|bmp|png|jpg|jpeg|swf))", CopyFileReplacement, RegexOptions.IgnoreCase);
            return parsedHtml;
        }
        string SelectiveReplacement(Match m)
        {
            string repFrom = "EDITOR/sysimage";
            string repTo = "sysimage";
            var pos = m.ToString().IndexOf(repFrom, StringComparison.OrdinalIgnoreCase);
            if (pos < 0)//如果EDITOR/sysimage不存在
            {
                string outImagePath = m.Groups["file"].Value;//图片文件名
                string aloneImagePath = Path.GetFullPath(m.ToString());//文件的绝对路径
                string repImage = GetFullPath(outImagePath);//附件的绝对路径
                #region 拷贝文件
                FileUtil.AsyncFileCopy(aloneImagePath, repImage);
                #endregion
                string innerImagePath = accessoriesPath + outImagePath;
                return innerImagePath;
            }
            else
            {
                return m.ToString().Substring(pos + repFrom.Length - repTo.Length);
            }
        }
        /// <summary>
        /// 将源文件的地址替换成附件的地址
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        string CopyFileReplacement(Match m)
        {

            string outImagePath = m.Groups["file"].Value;//图片文件名
            string aloneImagePath = Path.GetFullPath(m.ToString());//文件的绝对路径
            string repImage = GetFullPath(outImagePath);//附件的绝对路径
            #region 拷贝文件
            FileUtil.AsyncFileCopy(aloneImagePath, repImage);
            #endregion
            string innerImagePath = accessoriesPath + outImagePath;//将原始的路径用相对路径替换
            return innerImagePath;
        }
        private string GetFullPath(string path)
        {
            return Path.Combine(accessoriesFullPath, path);
        }
    }
}
