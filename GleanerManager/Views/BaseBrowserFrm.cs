/*
 * A dock-panel document base class. Every derived form gets a right-click menu on its tab with
 * "close tab" and "close other tabs" items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GleanerManager.Views
{
    public class BaseBrowserFrm : DockContent
    {
        public BaseBrowserFrm()
            : base()
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = "cms";
            item.Size = new System.Drawing.Size(98, 22);
            item.Text = "关闭标签";
            item.Click += new System.EventHandler(tsmiClose_Click);

            ToolStripMenuItem itemOtherTabs = new ToolStripMenuItem();
            itemOtherTabs.Name = "itemOtherTabs";
            itemOtherTabs.Size = new System.Drawing.Size(98, 22);
            itemOtherTabs.Text = "关闭其它标签";
            itemOtherTabs.Click += new System.EventHandler(otherTabsClose_Click);

            strip.Items.AddRange(new ToolStripItem[] { item, itemOtherTabs
        });
            strip.Name = "tsmiClose";
            strip.Size = new System.Drawing.Size(99, 56);

            // Assigning this property attaches the menu to the document's tab header rather than
            // to the form body.
            this.TabPageContextMenuStrip = strip;
        }

        private void tsmiClose_Click(object sender, EventArgs e)
        {
            // Closes only the form whose tab was right-clicked.
            this.Close();
        }

        private void otherTabsClose_Click(object sender, EventArgs e)
        {
            MessageBox.Show("just a test");
        }
    }
}
