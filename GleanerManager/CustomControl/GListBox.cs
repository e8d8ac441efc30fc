using System;
using System.Drawing;
using System.Windows.Forms;

namespace GleanerManager.CustomControl
{
    /// <summary>
    /// 带图标的列表, 每项是一个GListBoxItem
    /// </summary>
    public class GListBox : ListBox
    {
        public GListBox()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        public ImageList ImageList { get; set; }

        private object lastSelectedItem;

        /// <summary>
        /// Raised only when the selection changes, as on .NET. Mono's ListBox raises it on every click on an
        /// item, so the second click of a double-click would open the reader again over the editor.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedItem == lastSelectedItem)
            {
                return;
            }
            lastSelectedItem = SelectedItem;
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            GListBoxItem item = (GListBoxItem)Items[e.Index];
            int left = e.Bounds.Left;
            if (ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
            {
                ImageList.Draw(e.Graphics, left, e.Bounds.Top, item.ImageIndex);
                left += ImageList.ImageSize.Width;
            }
            TextRenderer.DrawText(e.Graphics, item.Text, e.Font, new Point(left, e.Bounds.Top), e.ForeColor);
        }
    }

    public class GListBoxItem
    {
        public GListBoxItem()
        {
        }

        public GListBoxItem(string text, int imageIndex, object value)
        {
            Text = text;
            ImageIndex = imageIndex;
            Value = value;
        }

        public string Text { get; set; }

        public int ImageIndex { get; set; }

        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
