/*
 * Base class for the window tests: Open creates and shows MainForm and waits until its category
 * panel is visible. The properties and helpers find the tree, the article list, menu items,
 * toolbar buttons and tabs by name each time they are called, so they always see the current
 * controls. Dispose does nothing when Open was never called; otherwise it closes every open tab
 * and then disposes the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GleanerManager;
using GleanerManager.CustomControl;

namespace Gleaner.Tests
{
    /// <summary>
    /// Opens the program's main window on stored data and closes it, with its tabs, afterwards.
    /// </summary>
    public abstract class WindowTest : TestData, IDisposable
    {
        protected MainForm main;

        protected void Open()
        {
            main = new MainForm();
            main.Show();
            // This waits for the panel so that the tree and list exist before a test queries them.
            Ui.WaitFor(() => main.cateFrm.Visible);
        }

        protected TreeView Tree { get { return Ui.Find<TreeView>(main.cateFrm, "treeViewCate"); } }

        protected GListBox List { get { return Ui.Find<GListBox>(main.cateFrm, "gListBoxContent"); } }

        protected ToolStripItem Menu(Control owner, string name)
        {
            // The indexer looks an item up by its Name and returns null when no item has that
            // name.
            return owner.ContextMenuStrip.Items[name];
        }

        protected ToolStripItem Button(string name)
        {
            // The search covers the items of every strip in the toolbar panel; Single fails if the
            // name is missing or appears on more than one strip.
            return main.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == name);
        }

        protected void SelectCategory(string cateID)
        {
            // Find with searchAllChildren set to true matches a CateID at any depth, and Single
            // requires exactly one match.
            Tree.SelectedNode = Tree.Nodes[0].Nodes.Find(cateID, true).Single();
        }

        protected T Tab<T>() where T : Form
        {
            // Returns null when no tab of that type is open.
            return main.MdiChildren.OfType<T>().SingleOrDefault();
        }

        public void Dispose()
        {
            if (main == null)
                return;
            Ui.Run(() =>
            {
                foreach (Form tab in main.MdiChildren.Where(f => !f.IsDisposed))
                {
                    // Before an edit tab is closed, the test waits until its browser has loaded a
                    // document.
                    if (tab is GleanerManager.Views.EditFrm)
                        Ui.WaitFor(() => Ui.Find<WebBrowser>(tab, "editBrowser").Document != null);
                    Ui.Answering(tab.Close);
                }
                main.Dispose();
            });
        }
    }
}
