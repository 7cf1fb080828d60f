// Stand-in for the Windows host. Program.Main opens the program only on Windows 7 or later, and on
// any other host it shows its "only supported on Windows 7 or higher" box and exits. This start
// runs what Main runs on Windows: the same set-up, then its Windows branch (Program.RunLogin) with
// the message-box captions and the login window. The update check and the single-instance check
// of that branch need Windows and are not run here. It keeps GDI+ text rendering
// (SetCompatibleTextRenderingDefault(true), where Main passes false): under Mono a Label set up
// as the chat's (AutoSize, MinimumSize, Padding, MiddleLeft) draws no text otherwise.
using System;
using System.Windows.Forms;
using NorriRix;

namespace WindowsHost
{
    static class WindowsHost
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Program.Application_ThreadException);
            Program.RunLogin();
        }
    }
}
