/*
 * Starts the main window after routing exceptions from the UI thread and from other threads to one
 * handler. That handler logs the exception and asks the user whether to quit: Yes exits the
 * application, No lets it continue.
 */
using System;
using System.Windows.Forms;
using Gleaner.Common;

namespace GleanerManager
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(ThreadExceptionFunction);
            // This must run before MainForm is created, because Windows Forms rejects changing the
            // mode once controls exist. CatchException sends UI-thread exceptions to
            // ThreadException instead of the default error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // Covers exceptions on non-UI threads, which the ThreadException event does not
            // receive.
            System.Threading.Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionFunction);

            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        static void ThreadExceptionFunction(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            ShowUnhandledExceptionDlg(e.Exception);
        }

        /// <summary>
        ///  Handle the Application's UnhandledException event.
        /// </summary>
        static void UnhandledExceptionFunction(object sender, UnhandledExceptionEventArgs args)
        {
            ShowUnhandledExceptionDlg((Exception)args.ExceptionObject);
        }

        /// <summary>
        /// Handles any UnhandledException's passed to it.
        /// </summary>
        static void ShowUnhandledExceptionDlg(Exception e)
        {
            if (DialogResult.Yes == ShowThreadExceptionDialog(e))
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Creates the error message and displays it.
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private static DialogResult ShowThreadExceptionDialog(Exception ex)
        {
            // The exception is logged before the dialog, so it is recorded whichever button the
            // user picks.
            LogUtil.Log.Error(ex);
            return MessageBox.Show(ex.Message + "\r\n 囧,出错喽! 您想退出吗?",
                                    "Application Error",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Stop);
        }
    }
}
