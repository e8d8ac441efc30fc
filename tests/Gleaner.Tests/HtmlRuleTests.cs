/*
 * Checks the two steps that prepare article HTML: HtmlFileResolver writes an article's reading
 * page to disk, and HtmlParser rewrites image sources. The resolver test edits the same model
 * three times and reads the same page path back each time, so it proves when the file is and is
 * not rewritten. The parser test points one image at a real local file and then expects the copy
 * in the article's attachment folder, as well as the rewritten markup.
 */
using System;
using System.IO;
using System.Threading;
using Gleaner.Common;
using Gleaner.Core;
using Gleaner.IModel;
using GleanerManager.Module;
using Xunit;

namespace Gleaner.Tests
{
    public class HtmlRuleTests : TestData
    {
        [Fact]
        public void ReadingPageIsRewrittenOnlyWhenTheArticleWasEditedSince()
        {
            IGNContent content = Context.LoadModel<IGNContent>();
            content.ContentID = Guid.NewGuid();
            content.Title = "title";
            content.ContentHtml = "<p>first</p>";
            // TimeEdit lies in the past, so the second call, with new HTML but the same TimeEdit,
            // must leave the page alone; moving TimeEdit five minutes ahead then forces a rewrite.
            content.TimeEdit = DateTime.Now.AddMinutes(-5);
            string page = new HtmlFileResolver(content).GetHtmlFile();
            Assert.Contains("<p>first</p>", File.ReadAllText(page));

            content.ContentHtml = "<p>second</p>";
            new HtmlFileResolver(content).GetHtmlFile();
            Assert.Contains("<p>first</p>", File.ReadAllText(page));

            content.TimeEdit = DateTime.Now.AddMinutes(5);
            new HtmlFileResolver(content).GetHtmlFile();
            Assert.Contains("<p>second</p>", File.ReadAllText(page));
        }

        [Fact]
        public void LocalImagesPointAtTheAttachmentFolderAndAreCopiedThere()
        {
            Guid id = Guid.NewGuid();
            Directory.SetCurrentDirectory(SysInfo.ApplicationBaseDirectory);
            // a drive path resolves under the current folder here (MONO_IOMAP maps its backslashes)
            Directory.CreateDirectory(Path.GetFullPath(@"c:\pics"));
            File.WriteAllText(Path.GetFullPath(@"c:\pics\photo.png"), "image");
            string attachments = "../../DataBase/Accessories/" + id + "/";

            string html = new HtmlParser(id.ToString(),
                "<img src=\"c:\\pics\\photo.png\"><img src=\"file:///d:/other/pic.gif\"><img src=\"file:///c:/app/EDITOR/sysimage/smile.gif\">").Parse();

            // A local drive path and a file URL on another drive both become the attachment prefix
            // plus the file name, while an image under EDITOR/sysimage keeps only its "sysimage/"
            // part.
            Assert.Equal("<img src=\"" + attachments + "photo.png\"><img src=\"" + attachments + "pic.gif\"><img src=\"sysimage/smile.gif\">", html);
            string copy = Path.Combine(AccessoriesFolder(id), "photo.png");
            string copied = null;
            // The copy may not exist yet or may still be locked; an IOException, which also covers
            // a missing file, is retried up to 50 times, 100 ms apart.
            for (int i = 0; i < 50 && copied == null; i++)
            {
                try { copied = File.ReadAllText(copy); }
                catch (IOException) { Thread.Sleep(100); }
            }
            Assert.Equal("image", copied);
        }
    }
}
