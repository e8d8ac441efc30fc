namespace GleanerManager.CustomControl
{
    partial class ContentToolStrip
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonNewContent = new System.Windows.Forms.ToolStripButton();
            this.BtnSaveContent = new System.Windows.Forms.ToolStripButton();
            this.btnEditContnt = new System.Windows.Forms.ToolStripButton();
            this.btnDelContent = new System.Windows.Forms.ToolStripButton();
            this.SuspendLayout();
            // 
            // ButtonNewContent
            // 
            this.ButtonNewContent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ButtonNewContent.Image = global::GleanerManager.Properties.Resources.newFile2;
            this.ButtonNewContent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonNewContent.Name = "ButtonNewContent";
            this.ButtonNewContent.Size = new System.Drawing.Size(23, 22);
            this.ButtonNewContent.Text = "新建";
            // 
            // BtnSaveContent
            // 
            this.BtnSaveContent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnSaveContent.Image = global::GleanerManager.Properties.Resources.save;
            this.BtnSaveContent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnSaveContent.Name = "BtnSaveContent";
            this.BtnSaveContent.Size = new System.Drawing.Size(23, 22);
            this.BtnSaveContent.Text = "保存";
            // 
            // btnEditContnt
            // 
            this.btnEditContnt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEditContnt.Image = global::GleanerManager.Properties.Resources.edit;
            this.btnEditContnt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditContnt.Name = "btnEditContnt";
            this.btnEditContnt.Size = new System.Drawing.Size(23, 22);
            this.btnEditContnt.Text = "编辑";
            // 
            // btnDelContent
            // 
            this.btnDelContent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelContent.Image = global::GleanerManager.Properties.Resources.delFile;
            this.btnDelContent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelContent.Name = "btnDelContent";
            this.btnDelContent.Size = new System.Drawing.Size(23, 22);
            this.btnDelContent.Text = "删除";
           
            
            // 
            // ContentToolStrip
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            ButtonNewContent,
            this.BtnSaveContent,
            this.btnEditContnt,
            this.btnDelContent});
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripButton ButtonNewContent;
        private System.Windows.Forms.ToolStripButton BtnSaveContent;
        private System.Windows.Forms.ToolStripButton btnDelContent;
        public System.Windows.Forms.ToolStripButton btnEditContnt;

    }
}
