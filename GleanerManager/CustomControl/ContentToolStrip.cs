/*
 * Toolbar with four image buttons that act on the article tabs. It listens to the shared
 * ApplicationData.CoreData for changes of the active form and switches Save and Delete on or off.
 * Each click looks up a form in CoreData and hands the work to it. Save acts on the form stored
 * under FocusFrm, while Delete and Edit act on the one stored under CurrentFrm. New and Edit reach
 * the main window through Parent.Parent.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Gleaner.IModel;
using Gleaner.IServices;
using GleanerManager.Views;
using GleanerManager.Module;
using WeifenLuo.WinFormsUI.Docking;
using Gleaner.Core;

namespace GleanerManager.CustomControl
{
    /// <summary>
    /// Tab工具栏
    /// </summary>
    public partial class ContentToolStrip : ToolStrip
    {
        public ContentToolStrip()
        {
            InitializeComponent();
            ButtonNewContent.Click += new EventHandler(ButtonNewContent_Click);
            btnEditContnt.Click += new EventHandler(btnEditContent_Click);
            btnDelContent.Click += new EventHandler(btnDelContent_Click);
            BtnSaveContent.Click += new EventHandler(BtnSaveContent_Click);
            // CoreData is shared across the application, so this handler runs on every property
            // change, not only on those made by this strip.
            ApplicationData.CoreData.PropertyChanged += new PropertyChangedEventHandler(CoreData_PropertyChanged);
      
        }

        void CoreData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only ActiveFrm changes matter here; the key is matched by its enum name.
            if (e.PropertyName == Gleaner.Core.DataType.ActiveFrm.ToString())
            {
               
                // A browser tab can be deleted but not saved, and an edit tab the reverse; any
                // other active form, or none at all, disables both buttons.
                if (ApplicationData.CoreData[Gleaner.Core.DataType.ActiveFrm] is ContentBrowserFrm)
                {
                    BtnSaveContent.Enabled = false;
                    btnDelContent.Enabled = true;
                }
                else if (ApplicationData.CoreData[Gleaner.Core.DataType.ActiveFrm] is EditFrm)
                {
                    btnDelContent.Enabled = false; 
                    BtnSaveContent.Enabled = true;
                }
                else
                {
                    BtnSaveContent.Enabled = false;
                    btnDelContent.Enabled = false;
                }
            }
            
        }

        void BtnSaveContent_Click(object sender, EventArgs e)
        {
            // Returns quietly when the focused form is not an edit tab.
            EditFrm frm = ApplicationData.CoreData[Gleaner.Core.DataType.FocusFrm] as EditFrm;
            if (frm == null)
                return;
            frm.Save();
        }
        /// <summary>
        /// 删除文章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnDelContent_Click(object sender, EventArgs e)
        {
            //通过CoreData取得当前页面
            //然后可以取得文章，然后就可以删除了
            ContentBrowserFrm frm = ApplicationData.CoreData[Gleaner.Core.DataType.CurrentFrm] as ContentBrowserFrm;
            if (frm == null)
                return;
            frm.Delete();   
           
        }
        /// <summary>
        /// 编辑文章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnEditContent_Click(object sender, EventArgs e)
        {
            // The strip must sit inside a container whose parent is the MainForm, because the
            // docking panel used below comes from that form.
            MainForm parentFrm = this.Parent.Parent as MainForm;
            ContentBrowserFrm frm = ApplicationData.CoreData[Gleaner.Core.DataType.CurrentFrm] as ContentBrowserFrm;
            if (frm == null)
                return;
            // Opens the browser tab's article in an editor that is docked as a document tab.
            EditFrm editFrm = EditFrmManager.CreateFrm(frm.CurrentContent);
            editFrm.Show(parentFrm.dockPanel1, WeifenLuo.WinFormsUI.Docking.DockState.Document);
            
        }
        /// <summary>
        /// 新建文章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ButtonNewContent_Click(object sender, EventArgs e)
        {
            MainForm parentFrm = this.Parent.Parent as MainForm;
       
            parentFrm.cateFrm.NewContentFrm();
    
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

    }
}
