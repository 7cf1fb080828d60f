using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LormetecTheme;
using SIPClient;

namespace NorriRix
{
	/// <summary>
	/// The main window after login: a number to call, the settings menu with log out, and the tray
	/// icon. It owns the call window and the incoming-call pop-up and hands the engine's events on.
	/// </summary>
	public class torleviaDesktop : Form
	{
		/// <summary>
		/// Set by the constructor, so it refers to the most recently constructed window.
		/// </summary>
		public static torleviaDesktop InstanceDesktop;

		public delegate void hideMenuSettingsDelegate();
		public delegate void notifierAndShowVideoDelegate();
		public delegate void disconnectCallDelegate();

		private Form login;
		private wpSIPClient _sip;
		private torleviaScreenCall screenCall = new torleviaScreenCall();
		private torleviaNotification notification = new torleviaNotification();

		private IContainer components;
		private ImageButton_Lormetec btnSettings;
		private TextBox txtNumber;
		private ImageButton_Lormetec btnCall;
		private Label lblStatus;
		private ContextMenuStrip cmsSettings;
		private ToolStripMenuItem logoutToolStripMenuItem;
		private NotifyIcon notifyIcon;

		public static torleviaDesktop Instance()
		{
			return InstanceDesktop;
		}

		/// <summary>
		/// The registered number, as the login stored it.
		/// </summary>
		public string phoneRegister
		{
			get { return Program.ioRegisterNumber; }
		}

		/// <summary>
		/// The number called or calling, without literals.
		/// </summary>
		public string ioNumberMakeCall { get; set; }

		public bool isLogout { get; set; }

		/// <summary>
		/// The call window's two video panels are handed to the engine once, here.
		/// </summary>
		public torleviaDesktop(Form login, wpSIPClient sip)
		{
			InitializeComponent();
			InstanceDesktop = this;
			this.login = login;
			this._sip = sip;
			this.Icon = resGeneric.appicon;
			lblStatus.Text = resMessages.msg_callStatus_readytocall;
			screenCall._sip = sip;
			_sip.wpSetVideoWindows(screenCall.ioVideoCall, screenCall.ioVideoRemote);
		}

		private void btnCall_Click(object sender, EventArgs e)
		{
			string number = torleviaUtils.removeLiterals(txtNumber.Text);
			if (number == "")
			{
				return;
			}
			ioNumberMakeCall = number;
			screenCall.ioCallType = "P2P_OUTGOING";
			screenCall.ioCallNumber = torleviaUtils.formatPhone(number);
			if (_sip.wpMakeCall(number) == 0)
			{
				showScreenCall();
			}
		}

		private void showScreenCall()
		{
			screenCall.Show();
			screenCall.Activate();
			this.Hide();
		}

		/// <summary>
		/// Back to the main window: the call window and its tray icon hide, this one's shows.
		/// </summary>
		public void hideScreenCall()
		{
			screenCall.Hide();
			screenCall.hideNotifyIcon();
			notifyIcon.Visible = true;
			this.Show();
		}

		public void hideNotifyIcon()
		{
			notifyIcon.Visible = false;
		}

		public void notifyIconScreenCall()
		{
			screenCall.Show();
			screenCall.WindowState = FormWindowState.Normal;
			screenCall.Activate();
		}

		public void hideMenuSettings()
		{
			cmsSettings.Hide();
		}

		/// <summary>
		/// A call comes in: the call window takes the caller, and the pop-up shows the number. The
		/// number is set after Show, because the pop-up's first Load clears it.
		/// </summary>
		public void notifierAndShowVideo()
		{
			ioNumberMakeCall = _sip.wpGetRemoteNumber();
			screenCall.ioCallType = "P2P_INCOMING";
			screenCall.ioCallNumber = torleviaUtils.formatPhone(ioNumberMakeCall);
			notification.Show();
			notification.callNumber = screenCall.ioCallNumber;
		}

		public void notifierCallBack()
		{
			if (_sip.wpAnswerCall() == 0)
			{
				showScreenCall();
			}
		}

		public void notifierIgnore()
		{
			_sip.wpDeclineCall();
		}

		/// <summary>
		/// The far end hung up: the call window's timers stop and it closes back to this window.
		/// </summary>
		public void disconnectCall()
		{
			notification.Hide();
			screenCall.stopT_Call();
			screenCall.statsStop();
			screenCall.cleanChatControl();
			hideScreenCall();
		}

		private void btnSettings_Click(object sender, EventArgs e)
		{
			cmsSettings.Show(btnSettings, new Point(0, btnSettings.Height));
		}

		/// <summary>
		/// isLogout is set first, so closing the call window and this one does not end the program.
		/// </summary>
		private void logoutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			isLogout = true;
			_sip.wpUnregister();
			screenCall.Close();
			notification.Close();
			notifyIcon.Visible = false;
			login.Show();
			this.Close();
		}

		private void torleviaDesktop_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (!isLogout)
			{
				Application.Exit();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.btnSettings = new ImageButton_Lormetec();
			this.txtNumber = new TextBox();
			this.btnCall = new ImageButton_Lormetec();
			this.lblStatus = new Label();
			this.cmsSettings = new ContextMenuStrip(this.components);
			this.logoutToolStripMenuItem = new ToolStripMenuItem();
			this.notifyIcon = new NotifyIcon(this.components);
			((ISupportInitialize)(this.btnSettings)).BeginInit();
			((ISupportInitialize)(this.btnCall)).BeginInit();
			this.cmsSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSettings
			// 
			this.btnSettings.DialogResult = DialogResult.None;
			this.btnSettings.ImageClick = resTitleBar.titlebar_settings_click;
			this.btnSettings.ImageHover = resTitleBar.titlebar_settings_hover;
			this.btnSettings.ImageNormal = resTitleBar.titlebar_settings_normal;
			this.btnSettings.Location = new Point(256, 0);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new Size(44, 32);
			this.btnSettings.TabStop = false;
			this.btnSettings.Click += new EventHandler(this.btnSettings_Click);
			// 
			// txtNumber
			// 
			this.txtNumber.Font = new Font("Segoe UI", 14F);
			this.txtNumber.Location = new Point(20, 50);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new Size(260, 32);
			this.txtNumber.TabIndex = 0;
			// 
			// btnCall
			// 
			this.btnCall.DialogResult = DialogResult.None;
			this.btnCall.ImageClick = resActionBar.actionbar_call_click;
			this.btnCall.ImageHover = resActionBar.actionbar_call_hover;
			this.btnCall.ImageNormal = resActionBar.actionbar_call_normal;
			this.btnCall.Location = new Point(20, 100);
			this.btnCall.Name = "btnCall";
			this.btnCall.Size = new Size(260, 50);
			this.btnCall.TabStop = false;
			this.btnCall.Click += new EventHandler(this.btnCall_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.ForeColor = Color.FromArgb(180, 180, 180);
			this.lblStatus.Location = new Point(20, 165);
			this.lblStatus.Name = "lblStatus";
			// 
			// cmsSettings
			// 
			this.cmsSettings.Items.AddRange(new ToolStripItem[] {
			this.logoutToolStripMenuItem});
			this.cmsSettings.Name = "cmsSettings";
			this.cmsSettings.ShowImageMargin = false;
			// 
			// logoutToolStripMenuItem
			// 
			this.logoutToolStripMenuItem.Name = "logoutToolStripMenuItem";
			this.logoutToolStripMenuItem.Text = "Log out";
			this.logoutToolStripMenuItem.Click += new EventHandler(this.logoutToolStripMenuItem_Click);
			// 
			// notifyIcon
			// 
			this.notifyIcon.Icon = resGeneric.icon_tray_enabled;
			this.notifyIcon.Text = "Lormetec";
			this.notifyIcon.Visible = true;
			// 
			// torleviaDesktop
			// 
			this.BackColor = Color.FromArgb(59, 59, 59);
			this.ClientSize = new Size(300, 200);
			this.Controls.Add(this.btnSettings);
			this.Controls.Add(this.txtNumber);
			this.Controls.Add(this.btnCall);
			this.Controls.Add(this.lblStatus);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "torleviaDesktop";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Lormetec";
			this.FormClosed += new FormClosedEventHandler(this.torleviaDesktop_FormClosed);
			((ISupportInitialize)(this.btnSettings)).EndInit();
			((ISupportInitialize)(this.btnCall)).EndInit();
			this.cmsSettings.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
