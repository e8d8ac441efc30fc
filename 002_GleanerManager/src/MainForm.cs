using System;
using System.Drawing;
using System.Windows.Forms;
using Gleaner.Core;
using GleanerManager.CustomControl;
using GleanerManager.Views;
using WeifenLuo.WinFormsUI.Docking;

namespace GleanerManager
{
    /// <summary>
    /// 主窗口: 分类面板停靠在左边, 文章标签是主窗口的MDI子窗口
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
            this.dockPanel1.DocumentStyle = DocumentStyle.DockingMdi;
            this.dockPanel1.Theme = new DockTheme.PlainTheme();
            this.dockPanel1.ActiveDocumentChanged += new EventHandler(dockPanel1_ActiveDocumentChanged);
            this.toolStripPanel.Dock = DockStyle.Top;
            this.toolStripPanel.AutoSize = true;
            this.toolStripPanel.Controls.Add(new CateToolStrip { Dock = DockStyle.None });
            this.toolStripPanel.Controls.Add(new ContentToolStrip { Dock = DockStyle.None });
            this.statusStrip.Items.Add(this.statusLabel);
            this.IsMdiContainer = true;
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.toolStripPanel);
            this.Controls.Add(this.statusStrip);
            this.ClientSize = new Size(1000, 700);
            this.Text = "Gleaner";
        }

        /// <summary>
        /// 当前文档变化时, 把它放到CoreData, ContentToolStrip据此保存, 删除和编辑
        /// </summary>
        private void dockPanel1_ActiveDocumentChanged(object sender, EventArgs e)
        {
            IDockContent document = dockPanel1.ActiveDocument;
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
