using GleanerManager.Properties;
namespace GleanerManager.CustomControl
{
    partial class CateToolStrip
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonNewCate = new System.Windows.Forms.ToolStripButton();
            this.ButtonNewSubCate = new System.Windows.Forms.ToolStripButton();
            this.ButtonEditName = new System.Windows.Forms.ToolStripButton();
            this.ButtonDelCate = new System.Windows.Forms.ToolStripButton();
            this.SuspendLayout();
            // 
            // ButtonNewCate
            // 
            this.ButtonNewCate.Name = "ButtonNewCate";
            this.ButtonNewCate.Size = new System.Drawing.Size(23, 22);
            this.ButtonNewCate.Text = "新建分类";
            this.ButtonNewCate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonNewCate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonNewCate.Image = global::GleanerManager.Properties.Resources.newFolder;


            this.ButtonNewSubCate.Name = "ButtonNewSubCate";
            this.ButtonNewSubCate.Size = new System.Drawing.Size(23, 22);
            this.ButtonNewSubCate.Text = "新建子类";
            this.ButtonNewSubCate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonNewSubCate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonNewSubCate.Image = global::GleanerManager.Properties.Resources.childFolder;

            this.ButtonEditName.Name = "ButtonEditName";
            this.ButtonEditName.Size = new System.Drawing.Size(23, 22);
            this.ButtonEditName.Text = "重命名分类";
            this.ButtonEditName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonEditName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonEditName.Image = global::GleanerManager.Properties.Resources.editFolder;

            this.ButtonDelCate.Name = "ButtonDelCate";
            this.ButtonDelCate.Size = new System.Drawing.Size(23, 22);
            this.ButtonDelCate.Text = "删除分类";
            this.ButtonDelCate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonDelCate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonDelCate.Image = global::GleanerManager.Properties.Resources.delFolder;
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { 
                                this.ButtonNewCate, 
                                this.ButtonNewSubCate, 
                                this.ButtonEditName, 
                                this.ButtonDelCate});
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStripButton ButtonNewCate;
        private System.Windows.Forms.ToolStripButton ButtonNewSubCate;
        private System.Windows.Forms.ToolStripButton ButtonEditName;
        private System.Windows.Forms.ToolStripButton ButtonDelCate;
        #endregion
    }
}
