/*
 * Drives the manager's main window end to end for articles: creating, reading, editing, saving,
 * deleting and locking them, and the unhandled-error handler. Each test builds its data through
 * the base class, opens the main window and then uses the list, toolbar buttons, context menus and
 * tabs by their control names. It checks the results both in the UI and through the content and
 * category services. The constructor adds a new category for each test, because xUnit creates a
 * new instance for every test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Gleaner.Common;
using Gleaner.IModel;
using GleanerManager.CustomControl;
using GleanerManager.Views;
using Xunit;

namespace Gleaner.Tests
{
    public class ArticleTests : WindowTest
    {
        /// <summary>
        /// The ID that AddCategory returns; AddContent files each test's articles under it.
        /// </summary>
        private string cate;

        public ArticleTests()
        {
            cate = AddCategory("cate", "");
        }

        private void SelectArticle(string title)
        {
            // Picks the list item by its displayed text. Single throws when no item or more than
            // one item has that title, so titles within a test must differ.
            List.SelectedItem = List.Items.Cast<GListBoxItem>().Single(i => i.Text == title);
        }

        private EditFrm OpenEditor(string title)
        {
            SelectArticle(title);
            Menu(List, "MenuItemEditItem").PerformClick();
            EditFrm editor = Tab<EditFrm>();
            // Waits until the editor's browser holds a document, because Html and typing into the
            // body both need it.
            Ui.WaitFor(() => Ui.Find<WebBrowser>(editor, "editBrowser").Document != null);
            return editor;
        }

        private static string Html(EditFrm editor)
        {
            // Reads the editor body through the page's getHTML script function, so the result
            // includes edits that have not been saved yet.
            return Ui.Find<WebBrowser>(editor, "editBrowser").Document.InvokeScript("getHTML").ToString();
        }

        [Fact]
        public void NewArticleIsStoredListedSelectedAndOpenedInAnEditor()
        {
            Ui.Run(() =>
            {
                Open();
                Button("ButtonNewContent").PerformClick();
                // Single also proves the button stored exactly one article in the category.
                IGNContent stored = cateSvc.GetContentByCate(cate).Single();
                // The new article must be both the selected list item and the open editor tab.
                Assert.Equal(stored.ContentID, ((IGNContent)((GListBoxItem)List.SelectedItem).Value).ContentID);
                Assert.Equal(stored.ContentID, Tab<EditFrm>().ContentID);
            });
        }

        [Fact]
        public void ReadingWritesTheTemplatePageAndOpensOneTabPerArticle()
        {
            IGNContent content = AddContent(cate, "Title", "<img src=\"face.png\"/><p>Body</p>");
            Ui.Run(() =>
            {
                Open();
                SelectArticle("Title");
                // Selecting the same article a second time must reuse its reading tab rather than
                // open another one.
                SelectArticle("Title");
                ContentBrowserFrm reader = Tab<ContentBrowserFrm>();
                // The reading page is written to Temp/<ContentID>.html under the program folder.
                string page = File.ReadAllText(SysInfo.ConvertToFullPath("Temp/" + content.ContentID + ".html"));
                Assert.Contains("<title>Title</title>", page);
                // The page shows the category name followed by " | ".
                Assert.Contains("<p>cate | ", page);
                // A relative image source in the body is rewritten to an absolute path under
                // Component/EDITOR.
                Assert.Contains("src=\"" + SysInfo.ConvertToFullPath("Component/EDITOR/face.png") + "\"", page);
                TextBox view = ((WebBrowser)Ui.Find<WebBrowser>(reader, "contentBrowser")).Controls.OfType<TextBox>().Single();
                // The body is checked through the only TextBox among the browser's child controls.
                Ui.WaitFor(() => view.Text.Contains("Body"));
                // While an article is being read, delete is enabled and save is not; save becomes
                // enabled once an editor is open.
                Assert.True(Button("btnDelContent").Enabled);
                Assert.False(Button("BtnSaveContent").Enabled);
                // The edit button opens an editor for the article being read.
                Button("btnEditContnt").PerformClick();
                Assert.Equal(content.ContentID, Tab<EditFrm>().ContentID);
            });
        }

        [Fact]
        public void DoubleClickShowsTheEditorInFront()
        {
            AddContent(cate, "Article");
            Ui.Run(() =>
            {
                Open();
                SelectArticle("Article");
                // on Mono, the mouse-up after DoubleClick raises SelectedIndexChanged again on the same item
                foreach (string raise in new[] { "OnDoubleClick", "OnSelectedIndexChanged" })
                    typeof(ListBox).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(List, new object[] { EventArgs.Empty });
                // Only the editor may be visible among the MDI children, so the repeated selection
                // must not bring the reader back to the front.
                Assert.IsType<EditFrm>(main.MdiChildren.Single(f => f.Visible));
            });
        }

        [Fact]
        public void SaveStoresTitleAndBodyAndRefreshesReaderListAndStatus()
        {
            IGNContent content = AddContent(cate, "Old", "<p>old</p>");
            Ui.Run(() =>
            {
                Open();
                SelectArticle("Old");
                EditFrm editor = OpenEditor("Old");
                Assert.Equal("<p>old</p>", Html(editor));
                Assert.True(Button("BtnSaveContent").Enabled);
                Ui.Find<TextBox>(editor, "txtTitle").Text = "New";
                // The class attribute checks that the markup is stored exactly as set, not
                // rewritten.
                editor.EditorSetHTML("<p class=\"x\">new</p>");
                Button("BtnSaveContent").PerformClick();
                IGNContent stored = contentSvc.Single(content.ContentID);
                Assert.Equal("New", stored.Title);
                Assert.Equal("<p class=\"x\">new</p>", stored.ContentHtml);
                // Saving also renames the reading tab and the list item, and reports in the first
                // item of the status strip.
                Assert.Equal("New", Tab<ContentBrowserFrm>().Text);
                Assert.Equal("New", ((GListBoxItem)List.SelectedItem).Text);
                Assert.Equal("Save successfull!", main.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            });
        }

        [Fact]
        public void TextTypedIntoTheBodyIsSaved()
        {
            IGNContent content = AddContent(cate, "Article", "<p>old</p>");
            Ui.Run(() =>
            {
                Open();
                EditFrm editor = OpenEditor("Article");
                // The body is typed through the browser's only TextBox child, so Save has to read
                // the text back from there.
                TextBox body = Ui.Find<WebBrowser>(editor, "editBrowser").Controls.OfType<TextBox>().Single();
                Assert.Equal("<p>old</p>", body.Text);
                body.Text = "<p>typed</p>";
                editor.Save();
                Assert.Equal("<p>typed</p>", contentSvc.Single(content.ContentID).ContentHtml);
            });
        }

        [Fact]
        public void ClosingTheEditorTabSaves()
        {
            IGNContent content = AddContent(cate, "Article");
            Ui.Run(() =>
            {
                Open();
                EditFrm editor = OpenEditor("Article");
                editor.EditorSetHTML("<p>typed</p>");
                // Closing the editor saves it and leaves no editor tab open.
                editor.Close();
                Assert.Equal("<p>typed</p>", contentSvc.Single(content.ContentID).ContentHtml);
                Assert.Null(Tab<EditFrm>());
            });
        }

        [Fact]
        public void ClosingTheMainWindowSavesItsEditors()
        {
            IGNContent content = AddContent(cate, "Article");
            Ui.Run(() =>
            {
                Open();
                Ui.Find<TextBox>(OpenEditor("Article"), "txtTitle").Text = "Dune notes";
                // Right after a modal box, such as the unhandled-error one, which disables the window and enables it again.
                main.Enabled = false;
                main.Enabled = true;
                // Closing the main window must save the title typed into the open editor.
                main.Close();
                Assert.Equal("Dune notes", contentSvc.Single(content.ContentID).Title);
            });
        }

        [Fact]
        public void SavingKeepsAPasswordSetWhileTheEditorIsOpen()
        {
            IGNContent content = AddContent(cate, "Article");
            Ui.Run(() =>
            {
                Open();
                EditFrm editor = OpenEditor("Article");
                IGNContent stored = contentSvc.Single(content.ContentID);
                // The password is set behind the open editor, so the save on close must not
                // overwrite Pwd with the value the editor loaded.
                stored.Pwd = "sesame";
                contentSvc.Update(stored);
                editor.Close();
                Assert.Equal("sesame", contentSvc.Single(content.ContentID).Pwd);
            });
        }

        [Fact]
        public void SavingAnArticleDeletedMeanwhileSaysSoAndClosesTheTab()
        {
            IGNContent content = AddContent(cate, "Article");
            Ui.Run(() =>
            {
                Open();
                EditFrm editor = OpenEditor("Article");
                // The article is deleted under the open editor, so the save then shows one error
                // box and disposes the editor.
                contentSvc.Delete(content);
                Assert.Equal(new[] { "囧,出错喽!" }, Ui.Answering(editor.Save));
                Assert.True(editor.IsDisposed);
            });
        }

        [Fact]
        public void DeleteFromTheListClosesItsTabsAndFolder()
        {
            IGNContent content = AddContent(cate, "Article");
            // Creates the attachment folder that deleting the article must remove.
            Directory.CreateDirectory(AccessoriesFolder(content.ContentID));
            Ui.Run(() =>
            {
                Open();
                SelectArticle("Article");
                Ui.Answering(Menu(List, "MenuItemDelItem").PerformClick);
                // Deleting from the list removes the stored article, every tab and the list item.
                Assert.Null(contentSvc.Single(content.ContentID));
                Assert.Empty(main.MdiChildren);
                Assert.Empty(List.Items);
            });
            // The folder is checked after the UI steps and with waiting, because it may still
            // exist when the delete returns.
            Assert.True(WaitUntilGone(AccessoriesFolder(content.ContentID)));
        }

        [Fact]
        public void DeleteFromTheReadingTabToolbar()
        {
            IGNContent content = AddContent(cate, "Article");
            Ui.Run(() =>
            {
                Open();
                SelectArticle("Article");
                Button("btnDelContent").PerformClick();
                Assert.Null(contentSvc.Single(content.ContentID));
                Assert.Null(Tab<ContentBrowserFrm>());
                Assert.Empty(List.Items);
            });
        }

        [Fact]
        public void LockedArticleOpensOnlyWithItsPasswordAndTheSamePasswordUnlocks()
        {
            IGNContent content = AddContent(cate, "Article");
            Ui.Run(() =>
            {
                Open();
                // Clearing the selection first makes the next assignment a real change, so
                // SelectedIndexChanged is raised.
                List.SelectedIndex = -1;
                List.SelectedItem = List.Items[0];
                Ui.Answering(Menu(List, "MenuItemSetPwd").PerformClick, Ui.Type("pw"));
                // Setting a password from the menu stores it and changes the item's image to index
                // 4.
                Assert.Equal("pw", contentSvc.Single(content.ContentID).Pwd);
                Assert.Equal(4, ((GListBoxItem)List.Items[0]).ImageIndex);
                // The reading tab is closed so the later checks on Tab<ContentBrowserFrm> start
                // with none open.
                Tab<ContentBrowserFrm>().Close();

                List.SelectedIndex = -1;
                Assert.Equal(new[] { "输入密码", "" }, Ui.Answering(() => List.SelectedIndex = 0, Ui.Type("wrong")));
                // A wrong password at selection opens no reading tab; the right one opens it.
                Assert.Null(Tab<ContentBrowserFrm>());
                List.SelectedIndex = -1;
                Ui.Answering(() => List.SelectedIndex = 0, Ui.Type("pw"));
                Assert.NotNull(Tab<ContentBrowserFrm>());

                Assert.Equal(new[] { "输入密码", "" }, Ui.Answering(Menu(List, "MenuItemSetPwd").PerformClick, Ui.Type("wrong")));
                // On a locked article the same menu item asks for the password. A wrong one keeps
                // it; the right one clears Pwd to an empty string and sets the image index back to
                // 0.
                Assert.Equal("pw", contentSvc.Single(content.ContentID).Pwd);
                Ui.Answering(Menu(List, "MenuItemSetPwd").PerformClick, Ui.Type("pw"));
                Assert.Equal("", contentSvc.Single(content.ContentID).Pwd);
                Assert.Equal(0, ((GListBoxItem)List.Items[0]).ImageIndex);
            });
        }

        [Fact]
        public void ChangePasswordChecksTheOldOne()
        {
            IGNContent content = AddContent(cate, "Article", pwd: "old");
            Ui.Run(() =>
            {
                Open();
                // The article is locked with "old", so it must be opened with that password before
                // its menu is used.
                Ui.Answering(() => List.SelectedIndex = 0, Ui.Type("old"));
                Assert.Equal(new[] { "修改密码", "", "修改密码" }, Ui.Answering(Menu(List, "MenuItemChangePwd").PerformClick, Ui.Fill("txtOldPwd", "bad", "txtNewPwd", "x")));
                // A wrong old password leaves the stored password unchanged.
                Assert.Equal("old", contentSvc.Single(content.ContentID).Pwd);
                string shown = null;
                Ui.Answering(Menu(List, "MenuItemChangePwd").PerformClick, Ui.Fill("txtOldPwd", "old", "txtNewPwd", "new"), box =>
                {
                    // the text of Mono's message box
                    shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                });
                Assert.Equal("new", contentSvc.Single(content.ContentID).Pwd);
                // The message shown after a successful change must not reveal the new password.
                Assert.DoesNotContain("new", shown);
            });
        }

        [Fact]
        public void CloseOtherTabsClosesEveryOtherArticleTabAndSavesEditors()
        {
            IGNContent first = AddContent(cate, "First");
            IGNContent second = AddContent(cate, "Second");
            Ui.Run(() =>
            {
                Open();
                SelectArticle("First");
                EditFrm editor = OpenEditor("Second");
                editor.EditorSetHTML("<p>kept</p>");
                ContentBrowserFrm reader = main.MdiChildren.OfType<ContentBrowserFrm>().Single(f => f.ContentID == first.ContentID);
                // Item 1 of the tab's context menu closes every other article tab and saves the
                // editor first; item 0 then closes this tab.
                reader.TabPageContextMenuStrip.Items[1].PerformClick();
                Assert.Equal(new Form[] { reader }, main.MdiChildren);
                Assert.Equal("<p>kept</p>", contentSvc.Single(second.ContentID).ContentHtml);
                reader.TabPageContextMenuStrip.Items[0].PerformClick();
                Assert.Empty(main.MdiChildren);
            });
        }

        [Fact]
        public void UnhandledErrorIsLoggedAndAsksWhetherToExit()
        {
            // The handler is private and static in GleanerManager.Program, so the test reaches it
            // by reflection.
            MethodInfo handler = typeof(GleanerManager.MainForm).Assembly.GetType("GleanerManager.Program")
                .GetMethod("ThreadExceptionFunction", BindingFlags.NonPublic | BindingFlags.Static);
            // A unique message keeps the log check from matching an earlier entry.
            string message = "failure " + Guid.NewGuid();
            Ui.Run(() => Assert.Equal(new[] { "Application Error" },
                Ui.Answering(() => handler.Invoke(null, new object[] { null, new ThreadExceptionEventArgs(new Exception(message)) }))));
            // The log file is read only after the UI steps have finished, at Log/Gleaner.log under
            // the program folder.
            Assert.Contains(message, File.ReadAllText(SysInfo.ConvertToFullPath("Log/Gleaner.log")));
        }
    }
}
