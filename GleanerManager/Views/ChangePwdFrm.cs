/*
 * A dialog that changes an article's password. It lays out two masked boxes and OK/Cancel buttons
 * in code. On OK it compares the old-password box with the article's Pwd. A mismatch shows a
 * message and leaves the dialog open. A match stores the new password on the given article object,
 * saves it through the content service and closes the dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gleaner.IModel;

namespace GleanerManager.Views
{
    /// <summary>
    /// 修改文章密码, 原密码正确时保存新密码
    /// </summary>
    public class ChangePwdFrm : Form
    {
        private IGNContent content;
        private TextBox txtOldPwd = new TextBox { Name = "txtOldPwd", UseSystemPasswordChar = true };
        private TextBox txtNewPwd = new TextBox { Name = "txtNewPwd", UseSystemPasswordChar = true };

        public ChangePwdFrm(IGNContent content)
        {
            this.content = content;
            txtOldPwd.SetBounds(90, 12, 180, 20);
            txtNewPwd.SetBounds(90, 40, 180, 20);
            Button btnOK = new Button { Name = "btnOK", Text = "确定", Location = new Point(114, 72) };
            btnOK.Click += new EventHandler(btnOK_Click);
            // Cancel closes the dialog through its DialogResult. OK has no DialogResult, so only
            // btnOK_Click decides whether the dialog closes.
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(195, 72) };
            this.Controls.AddRange(new Control[] {
                new Label { Text = "原密码:", Location = new Point(12, 15), AutoSize = true }, txtOldPwd,
                new Label { Text = "新密码:", Location = new Point(12, 43), AutoSize = true }, txtNewPwd, btnOK, btnCancel });
            this.Text = "修改密码";
            this.ClientSize = new Size(284, 106);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = this.MinimizeBox = false;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A TextBox's Text is never null, so an article whose Pwd is null never passes this
            // check.
            if (txtOldPwd.Text != content.Pwd)
            {
                MessageBox.Show("原密码不正确");
                return;
            }
            // The new password is stored exactly as typed, so an empty box stores an empty string.
            content.Pwd = txtNewPwd.Text;
            ServiceFatory.GetContentService().Update(content);
            // Setting DialogResult on a form shown with ShowDialog closes it, and ShowDialog
            // returns OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
