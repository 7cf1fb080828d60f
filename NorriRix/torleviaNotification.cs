/*
 * Shows a borderless incoming-call popup in the bottom-right corner of the primary screen's
 * working area. The popup hides after timerHide's 10000 ms interval unless a button hides it
 * first. Answer and Ignore hide it and then call notifierCallBack or notifierIgnore on
 * torleviaDesktop.Instance().
 */
using LormetecTheme;
using System;
using System.Windows.Forms;

namespace NorriRix
{
    public partial class torleviaNotification : torleviaTransDialog
    {
        /// <summary>
        /// Refresh repaints at once instead of waiting for the next paint message.
        /// </summary>
        public string callNumber { set { lblCallNumber.Text = value; lblCallNumber.Refresh(); } }

        public torleviaNotification()
        {
            InitializeComponent();

            this.Icon = resGeneric.appicon;
            this.FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// Load runs on the first showing only and blanks the number, so a callNumber set before
        /// that first Show is cleared. A 1920x1040 working area and a 341x111 form give Left 1579,
        /// Top 929.
        /// </summary>
        private void torleviaNotification_Load(object sender, EventArgs e)
        {
            lblCallNumber.Text = "";
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            int height = Screen.PrimaryScreen.WorkingArea.Height;
            this.Left = width - this.Width;
            this.Top = height - this.Height;
        }

        /// <summary>
        /// Shown fires on the first showing only; every showing starts the timer that hides it.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible)
                this.timerHide.Start();
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Each hide path stops the timer, so the next showing restarts it with a full interval.
        /// </summary>
        private void timerHide_Tick(object sender, EventArgs e)
        {
            timerHide.Stop();
            this.Hide();
        }

        private void btnCloseForm_Click(object sender, EventArgs e)
        {
            timerHide.Stop();
            this.Hide();
        }

        private void btnCallBack_Click(object sender, EventArgs e)
        {
            timerHide.Stop();
            this.Hide();
            torleviaDesktop.Instance().notifierCallBack();
        }

        private void btnIgnore_Click(object sender, EventArgs e)
        {
            timerHide.Stop();
            this.Hide();
            torleviaDesktop.Instance().notifierIgnore();
        }
    }
}
