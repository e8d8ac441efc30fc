/*
 * Shows one article read-only: LoadBrowser has HtmlFileResolver produce an HTML file and points
 * the WebBrowser at it. The form listens on the shared BrowserFrmObserver. It reloads when its
 * article is reported updated, as EditFrm.Save does, and closes when the article is reported
 * deleted. OnClosing drops that subscription and removes the form from ContentFrmManager.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Gleaner.Common;
using GleanerManager.Module;
using Gleaner.IModel;
using Gleaner.Core;
using Gleaner.IServices;

namespace GleanerManager.Views
{
    public partial class ContentBrowserFrm : BaseForm
    {  
        /// <summary>
        /// 当前文章
        /// </summary>
        IGNContent currentContent;
        HtmlFileResolver htmlResolver;

        public ContentBrowserFrm() 
        {
            InitializeComponent();
            ApplicationData.BrowserFrmObserver.ContentChanged += new EventHandler<BrowserEventArgs>(BrowserFrmObserver_ContentChanged);
          
        }

        void BrowserFrmObserver_ContentChanged(object sender, BrowserEventArgs e)
        {
            // Events that arrive after the form is disposed are ignored.
            if (IsDisposed)
                return;
            // Every open browser tab receives every change, so events for other articles are
            // skipped.
            if (e.ContentId != this.currentContent.ContentID)
                return;
            if (e.Op == OperateName.Update)
            {
                // The stored copy is fetched again by id before the page is redrawn.
                this.currentContent = ServiceFatory.GetContentService().Single(this.currentContent.ContentID);
                LoadBrowser();
            }
            else if (e.Op == OperateName.Delete)
            {
                this.Close();
            }
           
        }

        public ContentBrowserFrm(IGNContent content)
            : this()
        {
            currentContent = content;
            // The id is kept separately so OnClosing can remove the form from ContentFrmManager by
            // id.
            ContentID = currentContent.ContentID;
            LoadBrowser();
        }


        private void LoadBrowser()
        {
            
            this.Text = currentContent.Title;
            htmlResolver = new HtmlFileResolver(currentContent);
            string htmlPath = htmlResolver.GetHtmlFile();
            contentBrowser.Url = new Uri(htmlPath);
            contentBrowser.Show();
        }

        private void contentBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

 
        public IGNContent CurrentContent
        {
            get { return currentContent; }
            set { currentContent = value; }
        }
        public Guid ContentID { get; set; }

        protected override void OnClosing(CancelEventArgs e)
        {
            // A new delegate for the same method and instance compares equal, so this removes the
            // handler added in the constructor.
            ApplicationData.BrowserFrmObserver.ContentChanged -= new EventHandler<BrowserEventArgs>(BrowserFrmObserver_ContentChanged);
            ContentFrmManager.RemoveFrm(ContentID);
            base.OnClosing(e);
        }
        /// <summary>
        /// 删除文章
        /// </summary>
        public void Delete()
        {
             // Deletes the article through ContentBuilder, then closes this article's tab through
             // ContentFrmManager by id.
             ContentBuilder.DeleteContent(this.currentContent);
            ContentFrmManager.CloseFrm(currentContent.ContentID);
        }
    }
}
