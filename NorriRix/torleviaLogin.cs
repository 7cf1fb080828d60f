/*
 * The constructor hands the engine all eight native callbacks, each backed by a SIPControlEvents
 * method, before any registration. Log in registers the typed number through the engine with a
 * password and the host from the resources. On success it stores the number in
 * Program.ioRegisterNumber, clears the password and gives the same engine to a new
 * torleviaDesktop, then hides. The desktop shows this same instance again on log out, so the next
 * login reuses the engine and the callbacks already registered.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LormetecTheme;
using NorriRix.SIP;
using SIPClient;

namespace NorriRix
{
	/// <summary>
	/// The first window: number and password, registration with the engine, then the main window.
	/// It lives for the whole run, so it holds the engine and its callbacks.
	/// </summary>
	public class torleviaLogin : Form
	{
		private wpSIPClient _sip = new wpSIPClient();
		private SIPControlEvents sipEvents = new SIPControlEvents();

		// The engine keeps only raw pointers to these delegates, so they are held for the whole run.
		private SIPImports.CALogs caLogs;
		private SIPImports.CAOnUserNotifyImpl caOnUserNotify;
		private SIPImports.CAOnCallStateChangedImpl caOnCallStateChanged;
		private SIPImports.CAOnReceivedMESSAGEImpl caOnReceivedMESSAGE;
		private SIPImports.CAOnReceivedINFOImpl caOnReceivedINFO;
		private SIPImports.CAOnCallMediaStreamResolutionChangeImpl caOnCallMediaStreamResolutionChange;
		private SIPImports.CAOnIdentityRegStateChangedImpl caOnIdentityRegStateChanged;
		private SIPImports.CAOnGetInfoImpl caOnGetInfo;

		private Label lblNumber;
		private TextBox txtNumber;
		private Label lblPassword;
		private TextBox txtPassword;
		private ImageButton_Lormetec btnLogin;

		/// <summary>
		/// The callbacks are registered before any registration, so its state changes reach
		/// SIPControlEvents.
		/// </summary>
		public torleviaLogin()
		{
			InitializeComponent();
			this.Icon = resGeneric.appicon;
			// Each call stores the delegate in its field in the same expression that passes it, so
			// the field and the engine refer to one delegate instance.
			SIPImports.caLogs(caLogs = sipEvents.CAlogs);
			SIPImports.caOnUserNotifyImpl(caOnUserNotify = sipEvents.UserNotify);
			SIPImports.caOnCallStateChangedImpl(caOnCallStateChanged = sipEvents.CallStateChanges);
			SIPImports.caOnReceivedMESSAGEImpl(caOnReceivedMESSAGE = sipEvents.ReceivedMESSAGE);
			SIPImports.caOnReceivedINFOImpl(caOnReceivedINFO = sipEvents.ReceivedINFO);
			SIPImports.caOnCallMediaStreamResolutionChangeImpl(caOnCallMediaStreamResolutionChange = sipEvents.CallMediaStreamResolutionChange);
			SIPImports.caOnIdentityRegStateChangedImpl(caOnIdentityRegStateChanged = sipEvents.IdentityRegStateChanged);
			SIPImports.caOnGetInfoImpl(caOnGetInfo = sipEvents.GetInfo);
		}

		/// <summary>
		/// An empty field or a failed registration gives a message and the window stays. A refused
		/// identity reads as a login error, anything else as a connection error.
		/// </summary>
		private void btnLogin_Click(object sender, EventArgs e)
		{
			string number = torleviaUtils.removeLiterals(txtNumber.Text);
			if (number == "" || txtPassword.Text == "")
			{
				MsgBoxLormetec.Show(resEN_text.textIncorrectOrPassword, this.Text, MsgBoxLormetec.Buttons.OK, MsgBoxLormetec.Icon.Info, MsgBoxLormetec.AnimateStyle.FadeIn);
				return;
			}

			// The host is fixed by the resource CNF_sip_host; only zero counts as success.
			int result = _sip.wpRegister(number, txtPassword.Text, Properties.Resources.CNF_sip_host);
			if (result != 0)
			{
				string message = (result == (int)identityRegReason.RvV2oipIdentityRegReasonAuthFailed) ? resMessages.msg_error_login : resMessages.msg_error_sipconnection;
				MsgBoxLormetec.Show(message, this.Text, MsgBoxLormetec.Buttons.OK, MsgBoxLormetec.Icon.Info, MsgBoxLormetec.AnimateStyle.FadeIn);
				return;
			}

			// Set before the desktop is built, since torleviaDesktop.phoneRegister reads
			// Program.ioRegisterNumber.
			Program.ioRegisterNumber = number;
			// Cleared so that when log out shows this window again, the old password is not still
			// in the field.
			txtPassword.Text = "";
			new torleviaDesktop(this, _sip).Show();
			// Hidden rather than closed, because the desktop shows this instance again on log out
			// and this instance holds the engine.
			this.Hide();
		}

		private void InitializeComponent()
		{
			this.lblNumber = new Label();
			this.txtNumber = new TextBox();
			this.lblPassword = new Label();
			this.txtPassword = new TextBox();
			this.btnLogin = new ImageButton_Lormetec();
			((System.ComponentModel.ISupportInitialize)(this.btnLogin)).BeginInit();
			this.SuspendLayout();
			// 
			// lblNumber
			// 
			this.lblNumber.AutoSize = true;
			this.lblNumber.ForeColor = Color.FromArgb(180, 180, 180);
			this.lblNumber.Location = new Point(20, 20);
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.Text = "Number";
			// 
			// txtNumber
			// 
			this.txtNumber.Font = new Font("Segoe UI", 12F);
			this.txtNumber.Location = new Point(20, 42);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new Size(260, 29);
			this.txtNumber.TabIndex = 0;
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.ForeColor = Color.FromArgb(180, 180, 180);
			this.lblPassword.Location = new Point(20, 82);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Text = "Password";
			// 
			// txtPassword
			// 
			this.txtPassword.Font = new Font("Segoe UI", 12F);
			this.txtPassword.Location = new Point(20, 104);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new Size(260, 29);
			this.txtPassword.TabIndex = 1;
			this.txtPassword.UseSystemPasswordChar = true;
			// 
			// btnLogin
			// 
			this.btnLogin.DialogResult = DialogResult.None;
			this.btnLogin.ImageClick = resLogin.actionbar_login_click;
			this.btnLogin.ImageHover = resLogin.actionbar_login_hover;
			this.btnLogin.ImageNormal = resLogin.actionbar_login_normal;
			this.btnLogin.Location = new Point(20, 150);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new Size(260, 50);
			this.btnLogin.TabStop = false;
			this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
			// 
			// torleviaLogin
			// 
			this.BackColor = Color.FromArgb(59, 59, 59);
			this.ClientSize = new Size(300, 220);
			this.Controls.Add(this.lblNumber);
			this.Controls.Add(this.txtNumber);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.btnLogin);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "torleviaLogin";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Lormetec";
			((System.ComponentModel.ISupportInitialize)(this.btnLogin)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
