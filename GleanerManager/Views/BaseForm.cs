/*
 * Supplies the shared tab behaviour for article windows in the dock panel. InitializeComponent
 * builds a two-item context menu and sets it as the tab-header menu, and Dispose releases it
 * through components. Both menu items close tabs through Close, so each subclass's OnClosing still
 * runs its own save or unregister step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking; 

namespace GleanerManager.Views
{
    /// <summary>
    /// Base for document tabs; its tab context menu closes this tab or the other article tabs.
    /// </summary>
    public class BaseForm : DockContent
    {
        /// <summary>
        /// Owns the context menu created in InitializeComponent, so disposing it also releases the
        /// menu.
        /// </summary>
        private IContainer components;
        private ContextMenuStrip CloseContextMenu;
        private ToolStripMenuItem ItemCurrentTabClose;
        private ToolStripMenuItem ItemOtherClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CloseContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ItemCurrentTabClose = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemOtherClose = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseContextMenu
            // 
            this.CloseContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ItemCurrentTabClose,
            this.ItemOtherClose});
            this.CloseContextMenu.Name = "CloseContextMenu";
            this.CloseContextMenu.Size = new System.Drawing.Size(163, 48);
            // 
            // ItemCurrentTabClose
            // 
            this.ItemCurrentTabClose.Name = "ItemCurrentTabClose";
            this.ItemCurrentTabClose.Size = new System.Drawing.Size(162, 22);
            this.ItemCurrentTabClose.Text = "关闭标签(&C)";
            this.ItemCurrentTabClose.Click += new System.EventHandler(this.CurrentTabClose_Click);
            // 
            // ItemOtherClose
            // 
            this.ItemOtherClose.Name = "ItemOtherClose";
            this.ItemOtherClose.Size = new System.Drawing.Size(162, 22);
            this.ItemOtherClose.Text = "关闭其他标签(&O)";
            this.ItemOtherClose.Click += new System.EventHandler(this.OtherTabsClose_Click);
            // 
            // BaseForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Name = "BaseForm";
            this.TabPageContextMenuStrip = this.CloseContextMenu;
            this.CloseContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public BaseForm()
        {
            // Must run before any use of the menu fields, which stay null until it builds them.
            InitializeComponent();
        }
        private void CurrentTabClose_Click(object sender, EventArgs e)
        {
            // Close runs the subclass's OnClosing, so an EditFrm saves first and either article
            // tab removes itself from its manager.
            this.Close();
        }

        private void OtherTabsClose_Click(object sender, EventArgs e)
        {
            // Assumes the tab is docked in MainForm's dock panel; the cast throws if ParentForm
            // is anything else.
            MainForm mainForm = (MainForm)this.ParentForm;

            foreach (Form childform in mainForm.MdiChildren)
            {
                // Only article tabs are closed, so other docked windows such as the category panel
                // stay open.
                if ((childform is ContentBrowserFrm || childform is EditFrm) && childform != this)
                {
                    childform.Close();
                }
            }
        }

        private void CoreData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
          
        }
 
    }
}
