/*
 * A prompt built in code from a label, one text box that can be masked, and OK/Cancel buttons
 * whose DialogResult values close the form. The caller reads ReturnValue once the form has closed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GleanerManager.Views
{
    /// <summary>
    /// 输入框, 确定后ReturnValue为输入的值
    /// </summary>
    public class InputBox : Form
    {
        private TextBox txtValue = new TextBox();

        /// <summary>
        /// A plain prompt with an empty default value and no masking.
        /// </summary>
        public InputBox(string title, string prompt)
            : this(title, prompt, string.Empty, false)
        {
        }

        public InputBox(string title, string prompt, string defaultValue, bool isPassword)
        {
            Label lblPrompt = new Label { Text = prompt, Location = new Point(12, 12), AutoSize = true };
            txtValue.Name = "txtValue";
            txtValue.Text = defaultValue;
            txtValue.UseSystemPasswordChar = isPassword;
            txtValue.SetBounds(12, 34, 260, 20);
            // With DialogResult.OK set, this button closes a form shown with ShowDialog and needs
            // no click handler; AcceptButton lets Enter do the same.
            Button btnOK = new Button { Name = "btnOK", Text = "确定", DialogResult = DialogResult.OK, Location = new Point(116, 64) };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(197, 64) };
            this.Controls.AddRange(new Control[] { lblPrompt, txtValue, btnOK, btnCancel });
            this.Text = title;
            this.ClientSize = new Size(284, 98);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = this.MinimizeBox = false;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        public string ReturnValue
        {
            // Returns the current text even after Cancel, so callers must check DialogResult
            // before using it.
            get { return txtValue.Text; }
        }
    }
}
