/*
 * Shows a category tree above an owner-drawn article list and keeps both in step with the category
 * and content services. Selecting a tree node reloads the list for that category. Selecting an
 * article opens a docked reader window, or an editor if isEditMode was set by NewContentFrm. Each
 * tree node's Tag is the key given to the category service, while Name is the key given to
 * ContentListBuilder. Locked articles ask for their password on selection. A ContentChanged
 * subscription updates or removes list entries when another window changes an article.
 */
namespace GleanerManager.Views
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Gleaner.Core;
    using Gleaner.IModel;
    using Gleaner.Common;
    using log4net;
    using GleanerManager.CustomControl;
    using GleanerManager.Module;

    /// <summary>
    /// 分类品类
    /// </summary>
    public partial class CategoryFrm : BaseForm
    {
        /// <summary>
        /// Scratch category reused by NewCate, NewSubCate and EditCate; it holds whichever category
        /// was last added or renamed.
        /// </summary>
        private IGNCategory cate;
        private MainForm mainFrm;
        /// <summary>
        /// Set by NewContentFrm so that the selection change it causes opens the editor rather than
        /// the reader. It is cleared again by CreateBrowserFrm and by every list reload.
        /// </summary>
        private bool isEditMode = false;
        /// <summary>
        /// Matches the fifth image, keyed lock.ico, in the designer's imageListContent.
        /// </summary>
        private readonly int LOCK_IMAGE_INDEX = 4;//锁图片位置

        public CategoryFrm()
        {
            InitializeComponent();
            // Lets the form see key events before the focused control receives them.
            this.KeyPreview = true;
            this.InitForm();
            //注册事件
            ApplicationData.BrowserFrmObserver.ContentChanged += new EventHandler<BrowserEventArgs>(BrowserFrmObserver_ContentChanged);
        }

        /// <summary>
        /// 初始化分类字典
        /// </summary>
        public void InitForm()
        {
            // GetAllNodes supplies a single root at Nodes[0]. Selecting its first child fires
            // AfterSelect, which loads that category's articles. If the root has no children,
            // nothing is selected and the list stays empty.
            treeViewCate.Nodes.Add(CategoryBuilder.GetAllNodes());
            treeViewCate.Nodes[0].Expand();
            TreeNode node = treeViewCate.Nodes[0].FirstNode;
            if (node != null)
            {
                treeViewCate.SelectedNode = node;
            }
        }

        /// <summary>
        /// 加载目录
        /// </summary>
        private void LoadContentList()
        {
            //添加子文件
            TreeNode node = treeViewCate.SelectedNode;
            //设置示忙光标
            this.Cursor = Cursors.WaitCursor;
            // The list is cleared first, so switching categories never mixes articles from two
            // categories.
            gListBoxContent.Items.Clear();
            // Articles are looked up by the node's Name; this differs from Tag, which the category
            // service uses elsewhere.
            foreach (IGNContent ent in ContentListBuilder.GetContents(node.Name))
            {
                GListBoxItem item = new GListBoxItem();
                item.Text = ent.Title;
                // An article with a password shows the lock icon instead of its own Icon, so the
                // lock is visible before it is opened.
                if (string.IsNullOrEmpty(ent.Pwd))
                {
                    item.ImageIndex = ent.Icon;
                }
                else
                {
                    item.ImageIndex = LOCK_IMAGE_INDEX;
                }
                // The IGNContent object rides on the item; GetSelectedListBoxItem treats an item
                // without a Value as no selection.
                item.Value = ent;
                this.gListBoxContent.Items.Add(item);
            }
            //设置正常光标
            this.Cursor = Cursors.Default;
            // Resets any pending edit request so that it does not carry over into the newly loaded
            // category.
            this.isEditMode = false;
        }

        /// <summary>
        /// 选择分类
        /// </summary>
        private void treeViewCate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            // Level 0 is the root. Selecting it leaves the list showing the previously loaded
            // category's articles.
            if (node.Level == 0)
            {
                return;
            }
            LoadContentList();
        }

        /// <summary>选择文章
        /// 
        /// </summary>
        private void gListBoxContent_SelectedIndexChanged(object sender, EventArgs e)
        {
            IGNContent gnContent = GetSelectedGNContent();
            if (gnContent != null)
            {
                // The password is asked for on every selection of a locked article. A cancelled
                // dialog or a wrong entry opens nothing.
                if (!string.IsNullOrEmpty(gnContent.Pwd))
                {
                    InputBox inputBox = new InputBox("输入密码", "您的密码:", string.Empty, true);
                    if (inputBox.ShowDialog() == DialogResult.OK)
                    {
                        if (inputBox.ReturnValue == gnContent.Pwd)
                        {
                            CreateBrowserFrm();
                        }
                        else
                        {
                            MessageBox.Show("输入的密码有误!");
                        }
                    }
                }
                else
                {
                    CreateBrowserFrm();
                }
            }
            // Returns focus to the list after any dialog, so the Delete key keeps working there.
            this.gListBoxContent.Focus();
        }

        private void CreateBrowserFrm()
        {
            // The flag is true here, so toggling it sets it back to false; only the selection
            // change right after NewContentFrm opens the editor.
            if (this.isEditMode)
            {
                this.CreateEditFrm();
                this.isEditMode = !this.isEditMode;
            }
            else
            {
                this.CreateContentFrm();
            }
        }

        /// <summary>
        /// 建立右键菜单
        /// </summary>
        private void contextMenuCate_Opening(object sender, CancelEventArgs e)
        {
            TreeNode node = treeViewCate.SelectedNode;
            // The root cannot be renamed, deleted or given a sibling. New article and new
            // subcategory stay available on it.
            bool funcable = node.Level != 0;
            MenuItemDel.Available = funcable;
            MenuItemEdit.Available = funcable;
            MenuItemNewCate.Available = funcable;
        }

        /// <summary>
        /// 新建文章
        /// </summary>
        private void MenuItemNewContent_Click(object sender, EventArgs e)
        {
            this.NewContentFrm();
        }

        /// <summary>
        /// 添加同级分类
        /// </summary>
        private void MenuItemNewCate_Click(object sender, EventArgs e)
        {
            this.NewCate();
        }

        public void NewCate()
        {
            this.cate = Context.LoadModel<IGNCategory>();
            TreeNode selectedNode = treeViewCate.SelectedNode;
            TreeNode parentNode = selectedNode.Parent;
            //弹出输入名称框
            InputBox inputBox = new InputBox("输入分类名称", "分类名称:");
            if (inputBox.ShowDialog() == DialogResult.OK)
            {
                this.cate.CateName = inputBox.ReturnValue;
                this.cate.Icon = 0;
                this.cate.OrderIndex = 0;
                // true adds the category as a sibling of the selected one, while NewSubCate passes
                // false to add a child. The returned ID is stored on the model before the node is
                // built from it.
                this.cate.CateID = ServiceFatory.GetCategoryService().AddCategory(this.cate, selectedNode.Tag.ToString(), true);
                TreeNode node = CategoryBuilder.BuildDefaultNode(this.cate.CateName, this.cate.CateID);
                treeViewCate.Update();
                // The new node goes under the selected node's parent, which requires the selected
                // node not to be the root; the context menu hides this entry at the root.
                parentNode.Nodes.Add(node);
                treeViewCate.EndUpdate();
            }
            inputBox.Close();
        }

        /// <summary>
        /// 添加子级分类
        /// </summary>
        private void MenuItemNewSubCate_Click(object sender, EventArgs e)
        {
            this.NewSubCate();
        }

        public void NewSubCate()
        {
            this.cate = Context.LoadModel<IGNCategory>();
            TreeNode selectedNode = treeViewCate.SelectedNode;
            //弹出输入名称框
            InputBox inputBox = new InputBox("输入分类名称", "分类名称:");
            if (inputBox.ShowDialog() == DialogResult.OK)
            {
                this.cate.CateName = inputBox.ReturnValue;
                this.cate.Icon = 0;
                this.cate.OrderIndex = 0;
                this.cate.CateID = ServiceFatory.GetCategoryService().AddCategory(this.cate, selectedNode.Tag.ToString(), false);
                TreeNode node = CategoryBuilder.BuildDefaultNode(this.cate.CateName, this.cate.CateID);
                treeViewCate.Update();
                selectedNode.Nodes.Add(node);
                treeViewCate.EndUpdate();
            }
            inputBox.Close();
        }

        /// <summary>
        /// 编辑分类
        /// </summary>
        private void MenuItemEditCate_Click(object sender, EventArgs e)
        {
            this.EditCate();
        }

        public void EditCate()
        {
            TreeNode selectedNode = treeViewCate.SelectedNode;
            // The category is re-read from the service, so the rename is applied to stored data
            // rather than to the tree text.
            this.cate = ServiceFatory.GetCategoryService().Single(selectedNode.Tag.ToString());
            //弹出输入名称框
            InputBox inputBox = new InputBox("重命名分类名称", "分类名称:");
            if (inputBox.ShowDialog() == DialogResult.OK)
            {
                this.cate.CateName = inputBox.ReturnValue;
                ServiceFatory.GetCategoryService().UpdateCategory(this.cate);
                // Name keeps the ID, because LoadContentList looks up articles by node.Name.
                selectedNode.Text = this.cate.CateName;
                treeViewCate.Update();
                treeViewCate.EndUpdate();
            }
            inputBox.Close();
        }

        /// <summary>
        /// 删除分类
        /// </summary>
        private void MenuItemDelCate_Click(object sender, EventArgs e)
        {
            this.DelCate();
        }

        public void DelCate()
        {
            TreeNode selectedNode = treeViewCate.SelectedNode;
            // The category is removed from the store first and from the tree afterwards.
            ServiceFatory.GetCategoryService().Delete(selectedNode.Tag.ToString());
            treeViewCate.BeginUpdate();
            selectedNode.Remove();
            treeViewCate.EndUpdate();
        }

        /// <summary>
        /// 新建
        /// </summary>
        private void MenuItemNewItem_Click(object sender, EventArgs e)
        {
            NewContentFrm();
        }

        /// <summary>
        /// 编辑
        /// </summary>
        private void MenuItemEditItem_Click(object sender, EventArgs e)
        {
            this.CreateEditFrm();
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void MenuItemDelItem_Click(object sender, EventArgs e)
        {
            DelItem();
        }

        /// <summary>
        /// Runs without asking for confirmation, whether from the menu or the Delete key. Any open
        /// editor or reader window for the article is closed, using its ContentID, before the list
        /// entry is removed.
        /// </summary>
        public void DelItem()
        {
            GListBoxItem item = this.GetSelectedListBoxItem();
            if (item == null)
            {
                return;
            }
            IGNContent content = (IGNContent)item.Value;
            ContentBuilder.DeleteContent(content);
            EditFrmManager.CloseFrm(content.ContentID);
            ContentFrmManager.CloseFrm(content.ContentID);
            gListBoxContent.BeginUpdate();
            gListBoxContent.Items.Remove(item);
            gListBoxContent.EndUpdate();
        }

        private void contextMenuList_Opening(object sender, CancelEventArgs e)
        {
            // All item-level entries are hidden when nothing is selected. Change-password is then
            // shown only for locked articles, and the set-password entry is relabelled as set or
            // cancel accordingly.
            bool enableMenu = gListBoxContent.SelectedItem != null;
            MenuItemDelItem.Available = enableMenu;
            MenuItemEditItem.Available = enableMenu;
            MenuItemChangePwd.Available = enableMenu;
            MenuItemSetPwd.Available = enableMenu;
            if (!enableMenu)
            {
                return;
            }
            GListBoxItem gListBoxItem = (GListBoxItem)gListBoxContent.SelectedItem;
            IGNContent ent = (IGNContent)gListBoxItem.Value;
            bool isNonePwd = string.IsNullOrEmpty(ent.Pwd);
            MenuItemChangePwd.Available = !isNonePwd;
            if (isNonePwd)
            {
                MenuItemSetPwd.Text = "设置密码";
            }
            else
            {
                MenuItemSetPwd.Text = "取消密码";
            }
        }

        /// <summary>
        /// 文档变化事件
        /// </summary>
        private void BrowserFrmObserver_ContentChanged(object sender, BrowserEventArgs e)
        {
            // An empty list has nothing to match, so the event is ignored.
            if (this.gListBoxContent.Items.Count < 1)
            {
                return;
            }
            GListBoxItem gListBoxItem = new GListBoxItem();
            foreach (object item in this.gListBoxContent.Items)
            {
                GListBoxItem it = (GListBoxItem)item;
                IGNContent ent = (IGNContent)it.Value;
                // Finds the list entry whose article has the ID reported by the event; the loop
                // stops at the first match.
                if (ent.ContentID == e.ContentId)
                {
                    gListBoxItem = it;
                    break;
                }
            }
            if (gListBoxItem == null)
            {
                return;
            }
            // The article is re-read from the content service. A null result means it was deleted
            // elsewhere, so its entry is removed instead of refreshed.
            IGNContent gnContent = ServiceFatory.GetContentService().Single(e.ContentId);
            if (gnContent != null)
            {
                gListBoxItem.Text = gnContent.Title;
                gListBoxItem.Value = gnContent;
            }
            else
            {
                //文章已删除,缺少值的时候
                this.gListBoxContent.Items.Remove(gListBoxItem);
            }
            // The empty Begin/End pair makes the list redraw with the updated title.
            gListBoxContent.BeginUpdate();
            gListBoxContent.EndUpdate();
        }

        /// <summary>
        /// Creates an empty article in the selected category (keyed by Tag) and selects it.
        /// isEditMode is set before SelectedIndex is assigned, because that assignment raises
        /// SelectedIndexChanged, which reaches CreateBrowserFrm and opens the editor.
        /// </summary>
        public void NewContentFrm()
        {
            this.isEditMode = true;
            TreeNode node = this.treeViewCate.SelectedNode;
            IGNContent gnContent = ContentBuilder.NewContent(node.Tag.ToString());
            GListBoxItem gListBoxItem = new GListBoxItem(gnContent.Title, gnContent.Icon, gnContent);
            this.gListBoxContent.BeginUpdate();
            int index = this.gListBoxContent.Items.Add(gListBoxItem);
            this.gListBoxContent.EndUpdate();
            this.gListBoxContent.SelectedIndex = index;
        }

        /// <summary>
        /// 创建阅览窗口
        /// </summary>
        private void CreateContentFrm()
        {
            IGNContent content = GetSelectedGNContent();
            if (content == null)
            {
                return;
            }
            // The form is assumed to be hosted by MainForm, whose dockPanel1 receives the reader
            // as a document tab.
            mainFrm = (MainForm)this.ParentForm;
            ContentBrowserFrm childForm = ContentFrmManager.CreateFrm(content);
            childForm.Show(mainFrm.dockPanel1, WeifenLuo.WinFormsUI.Docking.DockState.Document);

        }

        /// <summary>
        /// 创建编辑窗口
        /// </summary>
        private void CreateEditFrm()
        {
            IGNContent content = GetSelectedGNContent();
            if (content == null)
            {
                return;
            }
            mainFrm = (MainForm)this.ParentForm;
            EditFrm childForm = EditFrmManager.CreateFrm(content);
            childForm.Show(mainFrm.dockPanel1, WeifenLuo.WinFormsUI.Docking.DockState.Document);

        }

        private void CategoryFrm_Shown(object sender, EventArgs e)
        {
            // Registers this instance in the shared CoreData table only once the form has been
            // shown.
            ApplicationData.CoreData[DataType.CategoryFrm] = this;
        }

        private void gListBoxContent_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // KeyData must equal Delete exactly, so Delete combined with a modifier key does not
            // delete.
            if (e.KeyData == Keys.Delete)
            {
                DelItem();
            }
        }

        private void gListBoxContent_DoubleClick(object sender, EventArgs e)
        {
            CreateEditFrm();
        }

        private void ChangePwd()
        {
            GListBoxItem item = this.GetSelectedListBoxItem();
            if (item.Value == null)
            {
                return;
            }
            IGNContent content = (IGNContent)item.Value;
            // The change is handled inside ChangePwdFrm; a confirmation message appears only when
            // it returns OK.
            ChangePwdFrm frm = new ChangePwdFrm(content);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("密码已修改");
            }
        }

        private void MenuItemChangePwd_Click(object sender, EventArgs e)
        {
            ChangePwd();
        }

        private void MenuItemSetPwd_Click(object sender, EventArgs e)
        {
            GListBoxItem item = GetSelectedListBoxItem();
            if (item == null)
            {
                return;
            }
            IGNContent content = (IGNContent)item.Value;
            InputBox inputBox = null;
            // With no password, the entered value becomes the password. With a password, entering
            // the same value clears it and shows the article's own icon again.
            if (string.IsNullOrEmpty(content.Pwd))
            {
                inputBox = new InputBox("输入密码", "设置您的密码:", string.Empty, true);
                if (inputBox.ShowDialog() == DialogResult.OK)
                {
                    content.Pwd = inputBox.ReturnValue;
                    ServiceFatory.GetContentService().Update(content);
                    // The lock icon is set on the item directly, and Invalidate repaints the
                    // owner-drawn list without reloading it.
                    item.ImageIndex = LOCK_IMAGE_INDEX;
                    this.gListBoxContent.Invalidate();
                }
            }
            else
            {
                inputBox = new InputBox("输入密码", "您的密码:", string.Empty, true);
                if (inputBox.ShowDialog() == DialogResult.OK)
                {
                    if (inputBox.ReturnValue == content.Pwd)
                    {
                        content.Pwd = string.Empty;
                        ServiceFatory.GetContentService().Update(content);
                        // When the password is cleared, the article's own icon comes back.
                        item.ImageIndex = content.Icon;
                        this.gListBoxContent.Invalidate();
                    }
                    else
                    {
                        MessageBox.Show("输入的密码不正确");
                    }
                }
            }
            // A dialog is created on both branches, so inputBox is not null here.
            inputBox.Close();
        }

        private IGNContent GetSelectedGNContent()
        {
            GListBoxItem item = GetSelectedListBoxItem();
            if (item != null)
            {
                return (IGNContent)item.Value;
            }
            return null;
        }

        /// <summary>
        /// Returns null both when nothing is selected and when the selected item carries no
        /// article, so callers need only one null check.
        /// </summary>
        private GListBoxItem GetSelectedListBoxItem()
        {
            if (this.gListBoxContent.SelectedItem == null)
            {
                return null;
            }
            GListBoxItem item = (GListBoxItem)this.gListBoxContent.SelectedItem;
            if (item.Value == null)
            {
                return null;
            }
            return item;
        }
    }

}
