using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using GleanerManager.Module;
using Gleaner.IServices;
using Gleaner.IModel;
using Gleaner.Core;
using Gleaner.Common;

namespace GleanerManager.Views
{
    public partial class EditFrm : BaseForm
    {
        /// <summary>
        /// 当前文章
        /// </summary>
        IGNContent currentContent;
        IContentService contentSvc;
        HtmlParser htmlParser;
        /// <summary>
        /// Set once the tab starts closing, so that OnClosing and a Save that finds the article
        /// deleted do not start each other again.
        /// </summary>
        bool isClosing;
        /// <summary>
        /// 文章ID
        /// </summary>
        public Guid ContentID
        {
            get { return currentContent.ContentID; }
        }
        public IGNContent CurrentContent
        {
            get { return currentContent; }
            set { currentContent = value; }
        }

        public EditFrm() 
        {
            InitializeComponent();
            // autoSaveSeconds must be present and an integer or construction throws; the value is
            // multiplied to milliseconds, so 30 gives 30000.
            int autoSaveSeconds = int.Parse(ConfigUtil.GetAppSetting("autoSaveSeconds"));
            this.timerAutoSave.Interval = autoSaveSeconds * 1000;
            contentSvc = ServiceFatory.GetContentService();
        }

        /// <summary>
        /// 构造器，加载时给TextBox赋值
        /// </summary>
        /// <param name="content"></param>
        public EditFrm(Gleaner.IModel.IGNContent content):this()
        {
            this.currentContent = content;
            this.Text = content.Title;
            this.txtTitle.Text = currentContent.Title;
          
            // The editor page's script must define getHTML and setHTML, which Save and
            // EditorSetHTML call.
            string htmlPath=SysInfo.ConvertToFullPath("Component/Editor/WebEditor.htm");
            this.editBrowser.Url = new Uri(htmlPath);
            this.editBrowser.Show(); 

            this.timerAutoSave.Enabled = true;
            timerAutoSave.Start();
            
        }

        /// <summary>
        /// The editor content can only be set once the page has loaded, because setHTML is a script
        /// function of that page.
        /// </summary>
        private void editBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            //设置富文本编辑器的HTML
            EditorSetHTML(currentContent.ContentHtml);
        }

        /// <summary>
        /// 重写Closing方法，在编辑框关闭时自动保存
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {

            // Saving happens before the tab is unregistered, so a failed save still leaves the
            // manager entry in place.
            if (!this.isClosing)
            {
                this.isClosing = true;
                Save();
            }
            EditFrmManager.RemoveFrm(this.ContentID);
            base.OnClosing(e);
        }

        /// <summary>
        /// 保存文章
        /// </summary>
        public void Save()
        {
            // The stored copy is read to check the article still exists and to keep its password,
            // which the editor does not edit; the in-memory currentContent is what gets written.
            IGNContent content = ServiceFatory.GetContentService().Single(currentContent.ContentID);
            if (content == null)
            {
                MessageBox.Show("该文章已被删除", "囧,出错喽!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (!this.isClosing)
                {
                    this.isClosing = true;
                    this.Close();
                }
                return;
            }
            currentContent.Pwd = content.Pwd;
            //取富文本编辑框的HTML; until the editor page has loaded, the article keeps its own HTML
            object editorHtml = this.editBrowser.Document == null ? null : this.editBrowser.Document.InvokeScript("getHTML");
            string html = editorHtml == null ? currentContent.ContentHtml : editorHtml.ToString();
            currentContent.TimeEdit = DateTime.Now;
            currentContent.Title = this.txtTitle.Text.Trim();
            this.htmlParser = new HtmlParser(currentContent.ContentID.ToString(), html);
            // Local image paths are rewritten to the attachments folder and the files copied there
            // before the update.
            currentContent.ContentHtml = htmlParser.Parse();
            contentSvc.Update(currentContent);
            // Reloading the editor shows the rewritten image paths, so later saves do not copy the
            // same files again.
            EditorSetHTML(currentContent.ContentHtml);
            // Open read-only tabs of this article reload from the store on this notification.
            ApplicationData.BrowserFrmObserver.Change(currentContent.ContentID, OperateName.Update);
            ApplicationData.StatuNotifier.Notify(this, "Save successfull!");
        }
        /// <summary>
        /// 设置富文本编辑器的HTML
        /// </summary>
        /// <param name="str"></param>
        public void EditorSetHTML(string str)
        {
            // Null becomes an empty string so the script always receives a string argument.
            if (string.IsNullOrEmpty(str))
            {
                str = "";
            }
            // Before the page has loaded there is nothing to set; DocumentCompleted sets the
            // article's HTML then.
            if (editBrowser.Document != null)
            {
                editBrowser.Document.InvokeScript("setHTML", new string[] { str });
            }
        }
        //自动保存
        private void timerAutoSave_Tick(object sender, EventArgs e)
        {
            Save();
            // Save may close the form when the article was deleted; the message still uses the
            // in-memory title and edit time.
            string msg = string.Format("{0} auto saved at:{1}", currentContent.Title, currentContent.TimeEdit.ToString());
            ApplicationData.StatuNotifier.Notify(this, msg);
        }
    }
}
