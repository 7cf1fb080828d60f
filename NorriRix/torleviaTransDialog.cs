using System.Windows.Forms;

namespace NorriRix
{
    /// <summary>
    /// Base of the pop-up notifications: borderless, kept above other windows and shown without
    /// taking the focus from the window the user is working in.
    /// </summary>
    public class torleviaTransDialog : Form
    {
        private const int WS_EX_TOPMOST = 0x00000008;

        public torleviaTransDialog()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
        }

        /// <summary>
        /// Honoured on Windows; Mono's X11 driver activates every form it shows.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Topmost through the window style: TopMost = true would activate the form when shown.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOPMOST;
                return cp;
            }
        }
    }
}
