/*
 * Drives the main window on data stored beforehand through the TestData helpers and checks the
 * category panel, its tree, the article list and the category commands. Each test stores
 * categories and articles first and then, inside Ui.Run, calls Open and acts through the tree's
 * context menu or the toolbar buttons. Commands that ask for a name are clicked through
 * Ui.Answering, with Ui.Type carrying the name. The assertions then check both what the services
 * return and the tree nodes.
 */
using System.Linq;
using System.Windows.Forms;
using Gleaner.Core;
using GleanerManager.CustomControl;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Gleaner.Tests
{
    public class CategoryTests : WindowTest
    {
        [Fact]
        public void StartDocksTheCategoryPanelWithToolbarsAndStatusLine()
        {
            Ui.Run(() =>
            {
                Open();
                Assert.Equal(DockState.DockLeft, main.cateFrm.DockState);
                // Order matters here: the category strip must come before the content strip inside
                // the one FlowLayoutPanel, and Single fails if there is not exactly one such
                // panel.
                Assert.Equal(new[] { typeof(CateToolStrip), typeof(ContentToolStrip) },
                    main.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().Select(c => c.GetType()));
                // A message sent through ApplicationData.StatuNotifier is expected to show as the
                // text of the status strip's first item.
                ApplicationData.StatuNotifier.Notify(this, "ready");
                Assert.Equal("ready", main.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            });
        }

        [Fact]
        public void TreeHoldsEveryCategoryAndSelectsTheFirst()
        {
            // These are stored before Open so that the tree is built from them; an empty parent
            // puts "first" and "second" at top level, and "child" goes under "first".
            string first = AddCategory("first", "");
            string child = AddCategory("child", first);
            string second = AddCategory("second", "");
            Ui.Run(() =>
            {
                Open();
                // The tree has a single root node and the top-level categories sit under it; a
                // node's Name holds the CateID and its Text holds the category name.
                TreeNode root = Tree.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("GleanerRoot", root.Text);
                Assert.Equal(new[] { "first", "second" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(child, root.Nodes[0].Nodes.Cast<TreeNode>().Single().Name);
                // With nothing selected by the test, opening the window is expected to select the
                // first top-level category.
                Assert.Equal(first, Tree.SelectedNode.Name);
            });
        }

        [Fact]
        public void SelectingACategoryListsItsArticlesWithTheLockIcon()
        {
            string cate = AddCategory("cate", "");
            string other = AddCategory("other", "");
            // "b" is stored before "a" and has a password, so the list has to sort by title and
            // mark the locked article.
            AddContent(cate, "b", pwd: "secret");
            AddContent(cate, "a");
            AddContent(other, "c");
            Ui.Run(() =>
            {
                Open();
                // "other" is selected first, so the list must be replaced on each selection rather
                // than added to.
                SelectCategory(other);
                SelectCategory(cate);
                GListBoxItem[] items = List.Items.Cast<GListBoxItem>().ToArray();
                Assert.Equal(new[] { "a", "b" }, items.Select(i => i.Text));
                // The expected image index is 4 for the article with a password and 0 for the
                // other one.
                Assert.Equal(new[] { 0, 4 }, items.Select(i => i.ImageIndex));
            });
        }

        [Fact]
        public void SiblingFromTheTreeMenuAndToolbar()
        {
            string first = AddCategory("first", "");
            Ui.Run(() =>
            {
                Open();
                // On opening, "first" (ID "01") is selected, so a sibling goes to top level and
                // takes "02", and the toolbar's sibling then takes "03".
                Ui.Answering(Menu(Tree, "MenuItemNewCate").PerformClick, Ui.Type("second"));
                Ui.Answering(Button("ButtonNewCate").PerformClick, Ui.Type("third"));
                Assert.Equal(new[] { "first", "second", "third" }, cateSvc.GetChildrenCate("").Select(c => c.CateName));
                Assert.Equal(new[] { first, "02", "03" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Name));
            });
        }

        [Fact]
        public void ChildUnderTheSelectedCategoryOrAtTopLevelOnTheRoot()
        {
            string first = AddCategory("first", "");
            Ui.Run(() =>
            {
                Open();
                // A sub-category of the selected "first" gets its ID plus a new segment ("01"
                // becomes "0101"), and it appears three levels deep: root, then first, then child.
                Ui.Answering(Menu(Tree, "MenuItemNewSubCate").PerformClick, Ui.Type("child"));
                Assert.Equal("child", cateSvc.Single(first + "01").CateName);
                Assert.Equal(first + "01", Tree.Nodes[0].Nodes[0].Nodes[0].Name);
                // When the root is selected, a new sub-category goes to top level and takes the
                // next free top-level ID, "02".
                Tree.SelectedNode = Tree.Nodes[0];
                Ui.Answering(Button("ButtonNewSubCate").PerformClick, Ui.Type("top"));
                Assert.Equal("top", cateSvc.Single("02").CateName);
            });
        }

        [Fact]
        public void RenameKeepsTheArticlesListed()
        {
            string cate = AddCategory("old", "");
            AddContent(cate, "article");
            Ui.Run(() =>
            {
                Open();
                Ui.Answering(Menu(Tree, "MenuItemEdit").PerformClick, Ui.Type("new"));
                Assert.Equal("new", cateSvc.Single(cate).CateName);
                Assert.Equal("new", Tree.SelectedNode.Text);
                // The test selects the root and then the category again so that the list reloads
                // from stored data after the rename.
                Tree.SelectedNode = Tree.Nodes[0];
                SelectCategory(cate);
                Assert.Equal("article", List.Items.Cast<GListBoxItem>().Single().Text);
            });
        }

        [Fact]
        public void RenameAndDeleteFromTheToolbar()
        {
            string cate = AddCategory("cate", "");
            string child = AddCategory("child", cate);
            var content = AddContent(child, "article");
            Ui.Run(() =>
            {
                Open();
                Ui.Answering(Button("ButtonEditName").PerformClick, Ui.Type("renamed"));
                Assert.Equal("renamed", cateSvc.Single(cate).CateName);
                // Delete asks for no name; it is expected to remove the category, its child and
                // the child's article, and to empty the tree under the root.
                Button("ButtonDelCate").PerformClick();
                Assert.Empty(cateSvc.GetAllCategory());
                Assert.Null(contentSvc.Single(content.ContentID));
                Assert.Empty(Tree.Nodes[0].Nodes);
            });
        }
    }
}
