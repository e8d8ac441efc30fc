/*
 * A toolbar of four image-only category buttons (new category, new subcategory, rename, delete).
 * Each click handler fetches the CategoryFrm stored in ApplicationData.CoreData under
 * DataType.CategoryFrm and hands the action to it, so the toolbar itself holds no category state.
 */
using System;
using System.Windows.Forms;
using GleanerManager.Views;
using Gleaner.Core;

namespace GleanerManager.CustomControl
{
    public partial class CateToolStrip : ToolStrip
    {
        public CateToolStrip()
        {
            InitializeComponent();
            // The button layout comes from the designer file, so the buttons must exist before
            // these handlers can be attached.
            ButtonNewSubCate.Click+=new EventHandler(ButtonNewChild_Click);
            ButtonNewCate.Click+=new EventHandler(ButtonNewCate_Click);
            ButtonEditName.Click += new EventHandler(ButtonEditName_Click);
            ButtonDelCate.Click+=new EventHandler(ButtonDelCate_Click);
        }

        private void ButtonDelCate_Click(object sender, EventArgs e)
        {
            // The direct cast throws if something other than a CategoryFrm is stored under this
            // key; a null entry silently ignores the click.
            CategoryFrm frm = (CategoryFrm)ApplicationData.CoreData[DataType.CategoryFrm];
            if (frm != null)
                frm.DelCate();
        }

        private void ButtonEditName_Click(object sender, EventArgs e)
        {
            CategoryFrm frm = (CategoryFrm)ApplicationData.CoreData[DataType.CategoryFrm];
            if (frm != null)
                frm.EditCate();
        }

        private void ButtonNewCate_Click(object sender, EventArgs e)
        {
            CategoryFrm frm = (CategoryFrm)ApplicationData.CoreData[DataType.CategoryFrm];
            if (frm != null)
                frm.NewCate();
        }

        private void ButtonNewChild_Click(object sender, System.EventArgs e)
        {
            CategoryFrm frm = (CategoryFrm)ApplicationData.CoreData[DataType.CategoryFrm];
            if (frm != null)
                frm.NewSubCate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
    }
}
