namespace GleanerManager.Views
{
    partial class CategoryFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryFrm));
            this.toolStripCate = new System.Windows.Forms.ToolStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewCate = new System.Windows.Forms.TreeView();
            this.contextMenuCate = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemNewContent = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemNewCate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNewSubCate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListCate = new System.Windows.Forms.ImageList(this.components);
            this.gListBoxContent = new GleanerManager.CustomControl.GListBox();
            this.contextMenuList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemNewItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEditItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSetPwd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemChangePwd = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListContent = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuCate.SuspendLayout();
            this.contextMenuList.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripCate
            // 
            this.toolStripCate.Location = new System.Drawing.Point(0, 0);
            this.toolStripCate.Name = "toolStripCate";
            this.toolStripCate.Size = new System.Drawing.Size(292, 25);
            this.toolStripCate.TabIndex = 2;
            this.toolStripCate.Text = "toolStrip1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewCate);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gListBoxContent);
            this.splitContainer1.Size = new System.Drawing.Size(292, 432);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.TabIndex = 3;
            // 
            // treeViewCate
            // 
            this.treeViewCate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewCate.ContextMenuStrip = this.contextMenuCate;
            this.treeViewCate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeViewCate.ImageIndex = 1;
            this.treeViewCate.ImageList = this.imageListCate;
            this.treeViewCate.Location = new System.Drawing.Point(0, 0);
            this.treeViewCate.Name = "treeViewCate";
            this.treeViewCate.SelectedImageIndex = 0;
            this.treeViewCate.Size = new System.Drawing.Size(292, 215);
            this.treeViewCate.TabIndex = 1;
            this.treeViewCate.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewCate_AfterSelect);
            // 
            // contextMenuCate
            // 
            this.contextMenuCate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNewContent,
            this.toolStripSeparator1,
            this.MenuItemNewCate,
            this.MenuItemNewSubCate,
            this.MenuItemEdit,
            this.MenuItemDel});
            this.contextMenuCate.Name = "contextMenuCate";
            this.contextMenuCate.Size = new System.Drawing.Size(161, 120);
            this.contextMenuCate.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuCate_Opening);
            // 
            // MenuItemNewContent
            // 
            this.MenuItemNewContent.Name = "MenuItemNewContent";
            this.MenuItemNewContent.Size = new System.Drawing.Size(160, 22);
            this.MenuItemNewContent.Text = "新建文章(&N)";
            this.MenuItemNewContent.Click += new System.EventHandler(this.MenuItemNewContent_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // MenuItemNewCate
            // 
            this.MenuItemNewCate.Name = "MenuItemNewCate";
            this.MenuItemNewCate.Size = new System.Drawing.Size(160, 22);
            this.MenuItemNewCate.Text = "添加同级分类(&T)";
            this.MenuItemNewCate.Click += new System.EventHandler(this.MenuItemNewCate_Click);
            // 
            // MenuItemNewSubCate
            // 
            this.MenuItemNewSubCate.Name = "MenuItemNewSubCate";
            this.MenuItemNewSubCate.Size = new System.Drawing.Size(160, 22);
            this.MenuItemNewSubCate.Text = "添加子级分类(&Z)";
            this.MenuItemNewSubCate.Click += new System.EventHandler(this.MenuItemNewSubCate_Click);
            // 
            // MenuItemEdit
            // 
            this.MenuItemEdit.Name = "MenuItemEdit";
            this.MenuItemEdit.Size = new System.Drawing.Size(160, 22);
            this.MenuItemEdit.Text = "编辑分类(&E)";
            this.MenuItemEdit.Click += new System.EventHandler(this.MenuItemEditCate_Click);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new System.Drawing.Size(160, 22);
            this.MenuItemDel.Text = "删除分类(&D)";
            this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDelCate_Click);
            // 
            // imageListCate
            // 
            this.imageListCate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCate.ImageStream")));
            this.imageListCate.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCate.Images.SetKeyName(0, "folder0.ico");
            this.imageListCate.Images.SetKeyName(1, "folder1.ico");
            this.imageListCate.Images.SetKeyName(2, "select.ico");
            // 
            // gListBoxContent
            // 
            this.gListBoxContent.ContextMenuStrip = this.contextMenuList;
            this.gListBoxContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gListBoxContent.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.gListBoxContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gListBoxContent.FormattingEnabled = true;
            this.gListBoxContent.ImageList = this.imageListContent;
            this.gListBoxContent.ItemHeight = 17;
            this.gListBoxContent.Location = new System.Drawing.Point(0, 0);
            this.gListBoxContent.Name = "gListBoxContent";
            this.gListBoxContent.Size = new System.Drawing.Size(292, 208);
            this.gListBoxContent.TabIndex = 0;
            this.gListBoxContent.SelectedIndexChanged += new System.EventHandler(this.gListBoxContent_SelectedIndexChanged);
            this.gListBoxContent.DoubleClick += new System.EventHandler(this.gListBoxContent_DoubleClick);
            this.gListBoxContent.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.gListBoxContent_PreviewKeyDown);
            // 
            // contextMenuList
            // 
            this.contextMenuList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNewItem,
            this.MenuItemEditItem,
            this.MenuItemDelItem,
            this.MenuItemSetPwd,
            this.MenuItemChangePwd});
            this.contextMenuList.Name = "contextMenuList";
            this.contextMenuList.Size = new System.Drawing.Size(138, 114);
            this.contextMenuList.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuList_Opening);
            // 
            // MenuItemNewItem
            // 
            this.MenuItemNewItem.Name = "MenuItemNewItem";
            this.MenuItemNewItem.Size = new System.Drawing.Size(137, 22);
            this.MenuItemNewItem.Text = "新建(&N)";
            this.MenuItemNewItem.Click += new System.EventHandler(this.MenuItemNewItem_Click);
            // 
            // MenuItemEditItem
            // 
            this.MenuItemEditItem.Name = "MenuItemEditItem";
            this.MenuItemEditItem.Size = new System.Drawing.Size(137, 22);
            this.MenuItemEditItem.Text = "编辑(&E)";
            this.MenuItemEditItem.Click += new System.EventHandler(this.MenuItemEditItem_Click);
            // 
            // MenuItemDelItem
            // 
            this.MenuItemDelItem.Name = "MenuItemDelItem";
            this.MenuItemDelItem.Size = new System.Drawing.Size(137, 22);
            this.MenuItemDelItem.Text = "删除(&D)";
            this.MenuItemDelItem.Click += new System.EventHandler(this.MenuItemDelItem_Click);
            // 
            // MenuItemSetPwd
            // 
            this.MenuItemSetPwd.Name = "MenuItemSetPwd";
            this.MenuItemSetPwd.Size = new System.Drawing.Size(137, 22);
            this.MenuItemSetPwd.Text = "设置密码(&P)";
            this.MenuItemSetPwd.Click += new System.EventHandler(this.MenuItemSetPwd_Click);
            // 
            // MenuItemChangePwd
            // 
            this.MenuItemChangePwd.Name = "MenuItemChangePwd";
            this.MenuItemChangePwd.Size = new System.Drawing.Size(137, 22);
            this.MenuItemChangePwd.Text = "修改密码(&C)";
            this.MenuItemChangePwd.Click += new System.EventHandler(this.MenuItemChangePwd_Click);
            // 
            // imageListContent
            // 
            this.imageListContent.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListContent.ImageStream")));
            this.imageListContent.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListContent.Images.SetKeyName(0, "file0.ico");
            this.imageListContent.Images.SetKeyName(1, "file1.ico");
            this.imageListContent.Images.SetKeyName(2, "file2.ico");
            this.imageListContent.Images.SetKeyName(3, "file3.ico");
            this.imageListContent.Images.SetKeyName(4, "lock.ico");
            // 
            // CategoryFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 457);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStripCate);
            this.HideOnClose = true;
            this.Name = "CategoryFrm";
            this.TabText = "分类";
            this.Text = "分类";
            this.Shown += new System.EventHandler(this.CategoryFrm_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuCate.ResumeLayout(false);
            this.contextMenuList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStripCate;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewCate;
        private System.Windows.Forms.ImageList imageListCate;
        private System.Windows.Forms.ContextMenuStrip contextMenuCate;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNewContent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNewCate;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDel;
        private System.Windows.Forms.ImageList imageListContent;
        private GleanerManager.CustomControl.GListBox gListBoxContent;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNewSubCate;
        private System.Windows.Forms.ContextMenuStrip contextMenuList;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNewItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEditItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelItem;
        private System.Windows.Forms.ToolStripMenuItem MenuItemChangePwd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSetPwd;
    }
}
