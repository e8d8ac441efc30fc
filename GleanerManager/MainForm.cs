using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gleaner.Common;
using Gleaner.Core;
using GleanerManager.CustomControl;
using GleanerManager.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace GleanerManager
{
    /// <summary>
    /// 主窗口: 分类面板停靠在左边, 文章标签停靠在文档区
    /// </summary>
    public class MainForm : Form
    {
        public DockPanel dockPanel1;
        public CategoryFrm cateFrm;
        private FlowLayoutPanel toolStripPanel;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;

        public MainForm()
        {
            InitializeComponent();
            // log4net's file appender reads the system code page when it is made; it is made here, before
            // the browser engine's AngleSharp registers an encoding provider that fails on Mono for that call.
            LogUtil.Log.Info("Gleaner started");
            ApplicationData.StatuNotifier.NotifyEventHandler += new EventHandler<NotifyEventArgs>(StatuNotifier_NotifyEventHandler);
            cateFrm = new CategoryFrm();
            cateFrm.Show(dockPanel1, DockState.DockLeft);
        }

        private void InitializeComponent()
        {
            this.dockPanel1 = new DockPanel();
            this.toolStripPanel = new FlowLayoutPanel();
            this.statusStrip = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.dockPanel1.Dock = DockStyle.Fill;
            this.dockPanel1.DocumentStyle = DocumentStyle.DockingWindow;
            this.dockPanel1.Theme = new DockTheme.PlainTheme();
            this.dockPanel1.ContentAdded += new EventHandler<DockContentEventArgs>(dockPanel1_ContentAdded);
            this.dockPanel1.ContentRemoved += new EventHandler<DockContentEventArgs>(dockPanel1_ContentRemoved);
            // a flow panel holds the two tool strips side by side; Mono's ToolStripPanel lays them over each other
            this.toolStripPanel.Dock = DockStyle.Top;
            this.toolStripPanel.AutoSize = true;
            this.toolStripPanel.Controls.Add(new CateToolStrip { Dock = DockStyle.None });
            this.toolStripPanel.Controls.Add(new ContentToolStrip { Dock = DockStyle.None });
            this.statusStrip.Items.Add(this.statusLabel);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.toolStripPanel);
            this.Controls.Add(this.statusStrip);
            this.ClientSize = new Size(1000, 700);
            this.Text = "Gleaner";
        }

        /// <summary>
        /// 文章标签. They are docked windows, not MDI children, because Mono's MDI window manager fails when
        /// the dock panel closes them; BaseForm walks them under this name.
        /// </summary>
        public new Form[] MdiChildren
        {
            get { return dockPanel1.Documents.OfType<Form>().ToArray(); }
        }

        /// <summary>
        /// Closes the article tabs first, as an MDI parent closes its children, so each editor saves as it closes.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            foreach (Form document in MdiChildren)
            {
                document.Close();
            }
            base.OnClosing(e);
        }

        private void dockPanel1_ContentAdded(object sender, DockContentEventArgs e)
        {
            e.Content.DockHandler.Form.VisibleChanged += new EventHandler(Document_VisibleChanged);
        }

        /// <summary>
        /// The document pane shows one tab at a time; the one shown is the active document. (The dock panel's
        /// own ActiveDocument follows window focus hooks that Mono does not give it.)
        /// </summary>
        private void Document_VisibleChanged(object sender, EventArgs e)
        {
            Form form = (Form)sender;
            if (form.Visible && ((IDockContent)form).DockHandler.DockState == DockState.Document)
            {
                PublishActiveDocument(form);
            }
        }

        private void dockPanel1_ContentRemoved(object sender, DockContentEventArgs e)
        {
            if (ApplicationData.CoreData[DataType.ActiveFrm] == e.Content)
            {
                PublishActiveDocument(MdiChildren.FirstOrDefault(f => f.Visible && f != e.Content));
            }
        }

        /// <summary>
        /// 当前文档变化时, 把它放到CoreData, ContentToolStrip据此保存, 删除和编辑
        /// </summary>
        private void PublishActiveDocument(Form document)
        {
            ApplicationData.CoreData[DataType.FocusFrm] = document as EditFrm;
            ApplicationData.CoreData[DataType.CurrentFrm] = document as ContentBrowserFrm;
            ApplicationData.CoreData[DataType.ActiveFrm] = document;
        }

        private void StatuNotifier_NotifyEventHandler(object sender, NotifyEventArgs e)
        {
            this.statusLabel.Text = e.Message;
        }
    }
}
