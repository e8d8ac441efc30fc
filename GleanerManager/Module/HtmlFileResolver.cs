/*
 * Builds a standalone HTML file for one article in a Temp folder under the application base
 * directory, then returns its path. GetHtmlFile reuses the cached file unless it is missing or
 * older than the article's edit time. Otherwise, Parse rewrites image and flash references through
 * CombineReplacement and GetFullPath, using the editor component folder as the base.
 * ResolveHtmlBody then wraps the result in the default template, filling in the title, dates and
 * category name.
 */
using System;
using System.IO;
using Gleaner.IModel;
using Gleaner.Common;
using System.Text.RegularExpressions;
using log4net;

namespace GleanerManager.Module
{
    public class HtmlFileResolver
    {
        private IGNContent content;
        private string editorPath = string.Empty;
        private readonly string TEMP_FOLDER = Path.Combine(SysInfo.ApplicationBaseDirectory, "Temp");

        public HtmlFileResolver(IGNContent _content)
        {
            this.content = _content;
            this.editorPath = Path.Combine(SysInfo.ApplicationBaseDirectory, "Component/EDITOR");
        }

        public string GetHtmlFile()
        {
            //如果临时文件夹不存在，创建临时文件夹
            if (!Directory.Exists(TEMP_FOLDER))
            {
                Directory.CreateDirectory(TEMP_FOLDER);
            }
            //格式化后文章,因为要加上相应的html头
            string filePath = Path.Combine(TEMP_FOLDER, content.ContentID + ".html");
            // File.GetLastWriteTime does not throw for a missing file; it returns an early
            // placeholder date instead, so existence is checked on its own.
            bool fileIsExist = File.Exists(filePath);
            DateTime lastEditTime = File.GetLastWriteTime(filePath);
            // The file is regenerated only when TimeEdit is set and newer than the file. For
            // example, a file written at 10:00 and an article edited at 10:05 gives true. With no
            // TimeEdit, an existing file is served as it is.
            bool needUpdateFile = (content.TimeEdit.HasValue && (lastEditTime < content.TimeEdit));
            if (!fileIsExist || needUpdateFile)
            {
                // CreateText overwrites any previously cached file for the same ContentID.
                using (StreamWriter sw = File.CreateText(filePath))
                {
                    string htmlContent = this.Parse(content.ContentHtml);
                    sw.Write(this.ResolveHtmlBody(htmlContent));
                }
            }
            return filePath;
        }

        public string Parse(string contentHtml)
        {
            if (string.IsNullOrEmpty(contentHtml))
            {
                return contentHtml;
            }
            string result = contentHtml;
            try
            {
                // The first pass rewrites CSS url(...) references and the second pass rewrites
                // src="..." attributes. The lazy .+? stops at the first word character followed by
                // a listed extension and the closing bracket or quote. For example, url(img/a.png)
                // gives prefix url(, file img/a.png and suffix ).
                result = Regex.Replace(result,
                       @"(?<prefix>url\()(?<file>.+?\w\.(gif|bmp|png|jpg|jpeg|swf))(?<suffix>\))",
                       new MatchEvaluator(this.CombineReplacement), RegexOptions.IgnoreCase);
                result = Regex.Replace(result, @"(?<prefix>src=\"")(?<file>.+?\w\.(gif|bmp|png|jpg|jpeg|swf))(?<suffix>\"")",
                       new MatchEvaluator(this.CombineReplacement), RegexOptions.IgnoreCase);
            }
            catch (ArgumentException e)
            {
                // If the regex engine raises an ArgumentException, it is logged and the text from
                // any pass already finished is returned.
                LogUtil.Log.Error(e);
            }
            return result;
        }

        public string CombineReplacement(Match m)
        {
            string filePath = m.Groups["file"].Value;
            string fullPath = GetFullPath(filePath);
            return m.Groups["prefix"].Value + fullPath + m.Groups["suffix"].Value;
        }

        private string GetFullPath(string path)
        {
            return SysInfo.ConvertToFullPath(this.editorPath, path);
        }

        private string ResolveHtmlBody(string contentHTML)
        {
            string strCateName = string.Empty;
            IGNCategory cate = ServiceFatory.GetCategoryService().Single(content.CateID);
            if (cate != null)
            {
                strCateName = cate.CateName;
            }

            string template = HtmlTemplate.LoadDefaultHtmlTemplate();
            // An unset TimeEdit prints as an empty string, and a missing category leaves
            // $cateName$ empty.
            return template.Replace("$title$", content.Title).Replace("$contentHTML$", contentHTML)
                .Replace("$timeCreate$", content.TimeCreate.ToString()).Replace("$timeEdit$", content.TimeEdit.ToString())
                .Replace("$cateName$", strCateName);
        }
    }
}
