namespace GleanerManager.Views
{
    partial class ContentBrowserFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContentBrowserFrm));
            this.contentBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // contentBrowser
            // 
            this.contentBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentBrowser.Location = new System.Drawing.Point(0, 0);
            this.contentBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.contentBrowser.Name = "contentBrowser";
            this.contentBrowser.Size = new System.Drawing.Size(618, 488);
            this.contentBrowser.TabIndex = 0;
            this.contentBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.contentBrowser_DocumentCompleted);
            // 
            // ContentBrowserFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 488);
            this.Controls.Add(this.contentBrowser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ContentBrowserFrm";
            this.Text = "Content";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.WebBrowser contentBrowser;

     
    }
}
