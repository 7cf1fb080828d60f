/*
 * Runs the in-call window of a desktop SIP client. It shows the number, call status and a running
 * clock, and passes button clicks to the wpSIPClient held in _sip: hang up, camera mute, voice
 * INFO, text MESSAGE and statistics polling. The window has no border, so the mouse handlers track
 * which edge or corner the cursor is on and resize it by hand, while WndProc turns client-area
 * hits into caption hits so the window can be dragged. Three timers share the form: a threading
 * timer counts call seconds, one timers timer polls media statistics, and another hides the
 * overlay controls three seconds after they appear. The end-of-call handlers stop these timers,
 * send a recent-call record through JSONMobAPI and hang up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using NorriRix.Properties;
using LormetecTheme;
using NorriRix.SIP;
using MobileAPI;
using SIPClient;

namespace NorriRix
{
	public class torleviaScreenCall : Form
	{
		/// <summary>
		/// The constructor sets this to the window it has just built, so a second construction
		/// replaces the first.
		/// </summary>
		public static torleviaScreenCall InstanceScreen;

		/// <summary>
		/// Created by initTimer with a 1000 ms period and disposed by stopT_Call, which then sets
		/// it to null.
		/// </summary>
		private System.Threading.Timer T_Calls;
		/// <summary>
		/// A new timer is created each time the statistics open; statsStop only stops it and keeps
		/// the reference.
		/// </summary>
		private System.Timers.Timer T_Stats;
		/// <summary>
		/// One instance for the form's whole life, restarted by initTimerControlsCall each time the
		/// overlay controls are shown.
		/// </summary>
		private System.Timers.Timer T_ControlsCall = new System.Timers.Timer();

		/// <summary>
		/// Seconds within the current minute, kept from 0 to 59 by EventTimerCall, which carries 60
		/// into min.
		/// </summary>
		private int sec;
		private int min;
		/// <summary>
		/// Sent with HTCAPTION as wParam, this non-client button-down makes Windows start dragging
		/// the window.
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 0xA1;
		/// <summary>
		/// When this or maximized is true, MouseMove returns before any clamping, resizing or edge
		/// detection.
		/// </summary>
		private bool onFullScreen = false;
		private bool maximized = false;

		private IContainer components;
		private Panel pnlTitleBar;
		private PictureBox pbxLogo;
		private Panel pnlVideo;
		private Panel pnlRemote;
		private ImageButton_Lormetec imbHangup;
		private ImageButton_Lormetec imbEndCall;
		private ImageButton_Lormetec imbSearch;
		private ImageButton_Lormetec imbTextChat;

		/// <summary>
		/// Size floor for manual resizing. MouseMove pushes a window at or below it to the floor
		/// plus 5, so a width of 350 becomes 355.
		/// </summary>
		private short minimumWidth = 350;
		private short minimumHeight = 26;
		/// <summary>
		/// Distance kept clear at both ends of each edge, so a side zone does not reach into the
		/// corners.
		/// </summary>
		private short borderSpace = 20;
		/// <summary>
		/// How many pixels in from an edge still count as that edge when MouseMove tests the
		/// cursor.
		/// </summary>
		private short borderDiameter = 3;
		/// <summary>
		/// Set when MouseMove clamps the size. stopResizer clears it again after its sleep.
		/// </summary>
		private bool onMinimumSize = false;

		/// <summary>
		/// Hover flags that MouseMove sets when the cursor is over an edge or corner, and clears
		/// together when it is over neither.
		/// </summary>
		private bool onBorderRight = false;
		private bool onBorderLeft = false;
		private bool onBorderTop = false;
		private bool onBorderBottom = false;
		private bool onCornerTopRight = false;
		private bool onCornerTopLeft = false;
		private bool onCornerBottomRight = false;
		private bool onCornerBottomLeft = false;

		/// <summary>
		/// Drag flags copied from the hover flags on a left press and cleared by stopResizer.
		/// startResizer acts only on the first one that is set.
		/// </summary>
		private bool movingRight = false;
		private bool movingLeft = false;
		private bool movingTop = false;
		private bool movingBottom = false;
		private bool movingCornerTopRight = false;
		private bool movingCornerTopLeft = false;
		private bool movingCornerBottomRight = false;
		private bool movingCornerBottomLeft = false;

		private Panel pnlIncalls;
		private Label lblCallNumber;
		private Label lblIncall;
		private Label lblTimeCall;
		private Panel pnlStats;
		private Panel pnlStatsRx;
		private ButtonPictures_Lormetec btnHideStats;
		private Label lblCodecRxValue;
		private Label lblJitterRxValue;
		private Label lblAvgPacketsLossRxValue;
		private Label lblPacketLossRxValue;
		private Label lblBandwidthRxValue;
		private Label lblResolutionRxValue;
		private Label lblFrameRateRxValue;
		private Label lblCodecRx;
		private Label lblJitterRx;
		private Label lblAvgPacketsLossRx;
		private Label lblPacketLossRx;
		private Label lblBandwidthRx;
		private Label lblResolutionRx;
		private Label lblFrameRateRx;
		private Label lblStatsRx;
		private Panel pnlStatsTx;
		private Label lblCodecTxValue;
		private Label lblJitterTxValue;
		private Label lblAvgPacketsLossTxValue;
		private Label lblPacketsLossTxValue;
		private Label lblBandwidthTxValue;
		private Label lblResolutionTxValue;
		private Label lblFrameRateTxValue;
		private Label lblCodecTx;
		private Label lblJitterTx;
		private Label lblAvgPacketsLossTx;
		private Label lblPacketsLossTx;
		private Label lblBandwidthTx;
		private Label lblResolutionTx;
		private Label lblFrameRateTx;
		private Label lblStatsTx;
		private ImageButton_Lormetec btnStats;
		private bool m_aeroEnabled;
		private ImageButton_Lormetec btnCameraOn;
		private ImageButton_Lormetec btnVoiceOn;
		private ButtonPictures_Lormetec btnCloseForm;
		private ImageButton_Lormetec btnMinimize;
		private ImageButton_Lormetec btnMaximize;
		private NotifyIcon notifyLormetec;
		private FlowLayoutPanel flpTextChat;
		private Panel pnlInsertText;
		private TextBox txtInsertText;
		private PictureBox pbxEnter;
		/// <summary>
		/// Slot of the last timer that SetTimeout stored in timerList; -1 while it has stored none.
		/// </summary>
		private Int32 timerMaxIndex = -1;
		private System.Windows.Forms.Timer[] timerList = new System.Windows.Forms.Timer[100];
		private ContextMenuStrip cmsChat;
		/// <summary>
		/// Text of the chat line last right-clicked, which the Copy menu item puts on the
		/// clipboard.
		/// </summary>
		public string ioClipboard {get;set;}
		private ToolStripMenuItem copyToolStripMenuItem;

		public delegate void initTimerDelegate ();
		public delegate void UpdateChatCallback(String msg);
		public delegate void cleanChatControlDelegate();
		public delegate void statsStopDelegate();

		[DllImport("user32.dll")]
		public static extern int SendMessage (IntPtr hWnd, int Msg, int wParam, int lParam);

		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();

		[DllImport("Gdi32.dll")]
		private static extern IntPtr CreateRoundRectRgn
		(
			int nLeftRect,
			int nTopRect,
			int nRightRect,
			int nBottomRect,
			int nWidthEllipse,
			int nHeightEllipse
		);


		/// <summary>
		/// Returns InstanceScreen, which is null until a window has been constructed.
		/// </summary>
		public static torleviaScreenCall Instance()
		{
			return InstanceScreen;
		}

		/// <summary>
		/// Native handle of the large video panel, exposed so code outside the form can target that
		/// window.
		/// </summary>
		public IntPtr ioVideoCall
		{
			get { return this.pnlVideo.Handle; }
		}

		public IntPtr ioVideoRemote
		{
			get { return this.pnlRemote.Handle; }
		}

		public string ioCallNumber
		{
			get { return this.lblCallNumber.Text; }
			set 
			{
				lblCallNumber.Text = value;
                // A number of exactly "1234" sets the remote panel to a height of 138; any other
                // value sets it to 150.
                if (value == "1234")
				{
					pnlRemote.Height = 138;
				}
                else
				{
					pnlRemote.Height = 150;
			}
		}
		}

		public string ioTextIncall
		{
			set 
			{
                Control.CheckForIllegalCrossThreadCalls = false;
				lblIncall.Text = value;
				// Refresh repaints the label at once rather than waiting for the next paint
				// message.
				lblIncall.Refresh();
			}
		}

		public string ioCallType { get; set; }

		/// <summary>
		/// Every call-control handler, and isVRSCall, uses this without a null check, so it must be
		/// set before the window is used for a call.
		/// </summary>
		public wpSIPClient _sip { get; set; }

		/// <summary>
		/// Converted to UTC and formatted as yyyy-MM-dd HH:mm:ss when the call is recorded.
		/// </summary>
		public DateTime ioDateStart { get; set; }

		public bool ioMuteVideo { get; set; }

		public bool ioMuteAudio { get; set; }

		public bool ioVisibleChat { get; set; }
		
		[DllImport("dwmapi.dll")]
  		public static extern int DwmExtendFrameIntoClientArea( IntPtr hWnd, ref MARGINS pMarInset);

  		[DllImport("dwmapi.dll")]
  		public static extern int DwmSetWindowAttribute (IntPtr hwnd,int attr,ref int attrValue, int attrSize);
  		[DllImport("dwmapi.dll")]
  		public static extern int DwmIsCompositionEnabled (ref int pfEnabled);
  		
  		/// <summary>
  		/// Class style for a drop shadow. CreateParams adds it only when desktop composition is
  		/// off.
  		/// </summary>
  		private const int CS_DROPSHADOW = 0x00020000;
  		private const int WM_NCPAINT = 0x0085;
  		private const int WM_ACTIVATEAPP = 0x001C;
  		
  		
  		/// <summary>
  		/// WndProc uses these to answer any plain client-area hit test as a caption hit.
  		/// </summary>
  		const int WM_NCHITTEST = 0x0084;
		const int HTCLIENT = 0x0001;
		const int HTCAPTION = 0x0002;
  		
  		
  		/// <summary>
  		/// Margins passed to DwmExtendFrameIntoClientArea, laid out in the native structure's field
  		/// order.
  		/// </summary>
  		public struct MARGINS
  		{
  			public int leftWidth;
  			public int rightWidth;
  			public int topHeight;
  			public int bottomHeight;
  		}

		/// <summary>
		/// Wired to the title bar and the logo. Releasing mouse capture and sending a caption
		/// button-down hands the drag over to Windows.
		/// </summary>
		private void event_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ReleaseCapture();
				SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
			}
		}

		private void torleviaScreenCall_MouseUp(object sender, MouseEventArgs e)
		{
			stopResizer();
		}

		/// <summary>
		/// On a left press, copies what MouseMove last found under the cursor into the drag flags,
		/// one drag flag for each hover flag.
		/// </summary>
		private void torleviaScreenCall_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (onBorderRight)
				{
					movingRight = true;
				}
				else
				{
					movingRight = false;
				}

				if (onBorderLeft)
				{
					movingLeft = true;
				}
				else
				{
					movingLeft = false;
				}

				if (onBorderTop)
				{
					movingTop = true;
				}
				else
				{
					movingTop = false;
				}

				if (onBorderBottom)
				{
					movingBottom = true;
				}
				else
				{
					movingBottom = false;
				}

				if (onCornerTopRight)
				{
					movingCornerTopRight = true;
				}
				else
				{
					movingCornerTopRight = false;
				}

				if (onCornerTopLeft)
				{
					movingCornerTopLeft = true;
				}
				else
				{
					movingCornerTopLeft = false;
				}

				if (onCornerBottomRight)
				{
					movingCornerBottomRight = true;
				}
				else
				{
					movingCornerBottomRight = false;
				}

				if (onCornerBottomLeft)
				{
					movingCornerBottomLeft = true;
				}
				else
				{
					movingCornerBottomLeft = false;
				}
			}
		}

		/// <summary>
		/// Runs on every mouse move over the form: it clamps the size, resizes if a drag is set,
		/// then sets the hover flags and cursor. The tests use screen coordinates. For a window at
		/// X 100 with width 800 and borderDiameter 3, a cursor X above 897 is the right edge,
		/// provided Y lies more than borderSpace from the top and bottom.
		/// </summary>
		private void torleviaScreenCall_MouseMove(object sender, MouseEventArgs e)
		{
			if (onFullScreen | maximized)
			{
				return;
			}

			// Setting the size 5 past the floor means the next move passes the check. The clamp
			// also marks the drag as over.
			if (Width <= minimumWidth)
			{
				Width = (minimumWidth + 5);
				onMinimumSize = true;
			}

			if (Height <= minimumHeight)
			{
				Height = (minimumHeight + 5);
				onMinimumSize = true;
			}

			// A clamp ends the drag on this move; otherwise any drag that is set follows the
			// cursor.
			if (onMinimumSize)
			{
				stopResizer();
			}
			else
			{
				startResizer();
			}

			if ((Cursor.Position.X > Location.X + Width - borderDiameter) & (Cursor.Position.Y > Location.Y + borderSpace) & (Cursor.Position.Y < Location.Y + Height - borderSpace))
			{
				Cursor = Cursors.SizeWE;
				onBorderRight = true;
			}
			else if ((Cursor.Position.X < Location.X + borderDiameter) & (Cursor.Position.Y > Location.Y + borderSpace) & (Cursor.Position.Y < Location.Y + Height - borderSpace))
			{
				Cursor = Cursors.SizeWE;
				onBorderLeft = true;
			}
			else if ((Cursor.Position.Y < Location.Y + borderDiameter) & (Cursor.Position.X > Location.X + borderSpace) & (Cursor.Position.X < Location.X + Width - borderSpace))
			{
				Cursor = Cursors.SizeNS;
				onBorderTop = true;
			}
			else if ((Cursor.Position.Y > Location.Y + Height - borderDiameter) & (Cursor.Position.X > Location.X + borderSpace) & (Cursor.Position.X < Location.X + Width - borderSpace))
			{
				Cursor = Cursors.SizeNS;
				onBorderBottom = true;
			}
			else if ((Cursor.Position.X == Location.X + Width - 1) & (Cursor.Position.Y == Location.Y))
			{
				Cursor = Cursors.SizeNESW;
				onCornerTopRight = true;
			}
			else if ((Cursor.Position.X == Location.X) & (Cursor.Position.Y == Location.Y))
			{
				Cursor = Cursors.SizeNWSE;
				onCornerTopLeft = true;
			}
			else if ((Cursor.Position.X == Location.X + Width - 1) & (Cursor.Position.Y == Location.Y + Height - 1))
			{
				Cursor = Cursors.SizeNWSE;
				onCornerBottomRight = true;
			}
			else if ((Cursor.Position.X == Location.X) & (Cursor.Position.Y == Location.Y + Height - 1))
			{
				Cursor = Cursors.SizeNESW;
				onCornerBottomLeft = true;
			}
			else
			{
				onBorderRight = false;
				onBorderLeft = false;
				onBorderTop = false;
				onBorderBottom = false;
				onCornerTopRight = false;
				onCornerTopLeft = false;
				onCornerBottomRight = false;
				onCornerBottomLeft = false;

				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Moves the dragged edge to the cursor. Left and top drags grow the size by how far the
		/// cursor has passed the edge, then move the origin to it. With the window at X 100, width
		/// 800 and the cursor at X 90, a left drag gives width 810 and X 90.
		/// </summary>
		private void startResizer()
		{
			if (movingRight)
			{
				Width = (Cursor.Position.X - Location.X);
			}
			else if (movingLeft)
			{
				Width = (Width + Location.X - Cursor.Position.X);
				Location = new Point(Cursor.Position.X, Location.Y);
			}
			else if (movingTop)
			{
				Height = (Height + Location.Y - Cursor.Position.Y);
				Location = new Point(Location.X, Cursor.Position.Y);
			}
			else if (movingBottom)
			{
				Height = (Cursor.Position.Y - Location.Y);
			}
			else if (movingCornerTopRight)
			{
				Width = (Cursor.Position.X - Location.X);
				Height = (Location.Y - Cursor.Position.Y + Height);
				Location = new Point(Location.X, Cursor.Position.Y);
			}
			else if (movingCornerTopLeft)
			{
				// Width is computed before the first move. The first move changes only X, so
				// Location.Y is still the old top when the height is computed.
				Width = (Width + Location.X - Cursor.Position.X);
				Location = new Point(Cursor.Position.X, Location.Y);
				Height = (Height + Location.Y - Cursor.Position.Y);
				Location = new Point(Location.X, Cursor.Position.Y);
			}
			else if (movingCornerBottomRight)
			{
				// Setting Size changes both dimensions in one assignment.
				Size = new Size((Cursor.Position.X - Location.X), (Cursor.Position.Y - Location.Y));
			}
			else if (movingCornerBottomLeft)
			{
				Width = (Width + Location.X - Cursor.Position.X);
				Height = (Cursor.Position.Y - Location.Y);
				Location = new Point(Cursor.Position.X, Location.Y);
			}
		}

		/// <summary>
		/// The 300 ms sleep blocks the calling thread, which is the UI thread when called from the
		/// mouse handlers. onMinimumSize clears only after the sleep.
		/// </summary>
		private void stopResizer()
		{
			movingRight = false;
			movingLeft = false;
			movingTop = false;
			movingBottom = false;
			movingCornerTopRight = false;
			movingCornerTopLeft = false;
			movingCornerBottomRight = false;
			movingCornerBottomLeft = false;
			Cursor = Cursors.Default;
			Thread.Sleep(300);
			onMinimumSize = false;
		}

		/// <summary>
		/// InitializeComponent must run first, because the lines after it use its controls.
		/// InstanceScreen is set only once those controls exist. The window is made borderless, and
		/// the chat and search buttons start with their disabled images.
		/// </summary>
		public torleviaScreenCall()
		{
			InitializeComponent();
			InstanceScreen = this;

			this.Icon = resGeneric.appicon;
			this.m_aeroEnabled = false;
			this.FormBorderStyle = FormBorderStyle.None;
			this.ControlBox = false;
			this.CenterToScreen();
			imbTextChat.ImageNormal = resCallController.menu_textchat_disabled;
			imbSearch.ImageNormal = resCallController.menu_search_disabled;
			imbSearch.Enabled = false;
			pnlStats.Visible = false;
			btnCameraOn.Visible = false;
			btnVoiceOn.Visible = false;
		}

		/// <summary>
		/// WinForms reads this when it creates the window handle. It records whether composition is
		/// on, and WndProc later relies on m_aeroEnabled for the frame work.
		/// </summary>
		protected override CreateParams CreateParams
  		{
			get
			{
				m_aeroEnabled = CheckAeroEnabled();
				CreateParams cp = base.CreateParams;
				if (!m_aeroEnabled)
					cp.ClassStyle |= CS_DROPSHADOW;
				return cp;
			}
  		}
  		
  		/// <summary>
  		/// Composition is queried only on Windows major version 6 or later; older versions return
  		/// false. A failed query leaves enabled at 0, which also gives false.
  		/// </summary>
  		private bool CheckAeroEnabled ()
  		{
  			if (Environment.OSVersion.Version.Major >= 6)
  			{
				int enabled = 0; 
				DwmIsCompositionEnabled(ref enabled);
				return enabled == 1;
			}
			return false;
  		}

  		/// <summary>
  		/// On a non-client paint with composition on, this sets a DWM window attribute and extends
  		/// the frame one pixel into each side of the client area. After the base handling, a hit
  		/// test that landed in the client area is answered as caption, so dragging the form's bare
  		/// background moves the window.
  		/// </summary>
  		protected override void WndProc(ref Message m)
		{
			if((m.Msg == WM_NCPAINT) && m_aeroEnabled)
			{
				int v = 2;
				DwmSetWindowAttribute(this.Handle, 2, ref v, 4);
				MARGINS margins = new MARGINS()
				{
					bottomHeight = 1,
					leftWidth = 1,
					rightWidth = 1,
					topHeight = 1
				};
				DwmExtendFrameIntoClientArea(this.Handle, ref margins);
			}
			base.WndProc(ref m);
			if (m.Msg == WM_NCHITTEST && (int)m.Result == HTCLIENT)
      			m.Result = (IntPtr)HTCAPTION;
		}
		
		

		/// <summary>
		/// The counters are reset before the threading timer starts. It has a due time of 0, so the
		/// first tick fires at once and the label reads 00:01 straight away. _sip must be set before
		/// this runs. Voice starts with enable false and ioMuteAudio false.
		/// </summary>
		public void initTimer()
		{
			sec = 0;
			min = 0;
			// Due time 0 and period 1000 ms. The form is passed as the state object, which
			// EventTimerCall does not read.
			T_Calls = new System.Threading.Timer(this.EventTimerCall, this, 0, 1000);
			// Swaps the desktop window's tray icon for this window's own icon for the length of
			// the call.
			torleviaDesktop.Instance().hideNotifyIcon();
			notifyLormetec.Visible = true;
			lblTimeCall.Visible = true;
            ioTextIncall = resMessages.msg_callStatus_incall;
			btnCameraOn.Visible = true;
			btnCameraOn.Refresh();
			
			pnlIncalls.Refresh();
			

			unsafe
			{
				// The JSON is copied into unmanaged ANSI memory for the native send and freed
				// right after it, so the pointer is valid only inside this block.
				IntPtr buffer = Marshal.StringToHGlobalAnsi("{\"action\":\"voice\", \"data\":{\"enable\":false}}");
				_sip.wpSendINFO((sbyte*)buffer.ToPointer());
				Marshal.FreeHGlobal(buffer);
				Console.WriteLine("CONSOLE > INFO : MuteStream");
				ioMuteAudio = false;
				imageVoiceButton(ioMuteAudio);
			}

			// Starts the 3000 ms countdown that hides the overlay controls.
			initTimerControlsCall();
		}


		/// <summary>
		/// Runs on a thread-pool thread, once per second, and hands the label to the UI thread.
		/// After 75 ticks min is 1 and sec is 15, which shows "01:15". PadLeft only pads, so minutes
		/// past 99 show three digits.
		/// </summary>
		public void EventTimerCall(Object args)
		{
			sec = (sec + 1);
			if (sec == 60)
			{
				min = (min + 1);
				sec = 0;
			}
			// The label is written on the UI thread from sec and min as they stand when the
			// delegate runs.
			this.BeginInvoke(new MethodInvoker(delegate
			{
				lblTimeCall.Text = min.ToString().PadLeft(2, '0') + ":" + sec.ToString().PadLeft(2, '0');
				lblTimeCall.Refresh();
			}));
		}

		/// <summary>
		/// OnTimedControlCall is added to the timer once, whatever the number of calls. Controls hide
		/// 3000 ms after the last start.
		/// </summary>
		public void initTimerControlsCall()
		{
			T_ControlsCall.Interval = 3000;
			this.T_ControlsCall.Elapsed -= new ElapsedEventHandler(OnTimedControlCall);
			this.T_ControlsCall.Elapsed += new ElapsedEventHandler(OnTimedControlCall);
			T_ControlsCall.Start();
		}

		/// <summary>
		/// Fires on a pool thread. Stopping the timer after hiding makes this a one-shot that the
		/// next start runs again.
		/// </summary>
		public void OnTimedControlCall(object source, ElapsedEventArgs e)
		{
			hideControlsCall();
			T_ControlsCall.Stop();
		}

		public void resizeWindows(double aspect)
		{
		}

		/// <summary>
		/// Disposes the clock timer, ignoring any error, then resets the counters and label to
		/// 00:00 and hides the clock and both header buttons. A second call finds T_Calls null and
		/// only resets the display.
		/// </summary>
		public void stopT_Call()
		{
			try
			{
				if (T_Calls != null)
				{
					T_Calls.Dispose();
				}
				T_Calls = null;
			}
			catch (Exception)
			{
			}
			sec = 0;
			min = 0;
			lblTimeCall.Text = "00:00";
			lblTimeCall.Visible = false;
			btnCameraOn.Visible = false;
			btnVoiceOn.Visible = false;
		}

		/// <summary>
		/// Hangs up and hides the window. The clock, overlay timer, statistics and chat are left as
		/// they are.
		/// </summary>
		private void imbHangup_Click(object sender, EventArgs e)
		{
			unsafe
			{
			if (_sip.wpHangupCall() == 0)
			{
				Console.WriteLine("CONSOLE > INFO : Hangup Call");
			}
			}
			this.Hide();
		}

		/// <summary>
		/// Ends the call in this order: stops the clock, the overlay timer and the statistics,
		/// resets the header images, records the call, hangs up, clears the chat, and has the
		/// desktop form hide this window.
		/// </summary>
		private void imbEndCall_Click(object sender, EventArgs e)
		{
			stopT_Call();
			T_ControlsCall.Stop();
			statsStop();
			btnCameraOn.ImageNormal = resCallController.header_camera_off;
			btnVoiceOn.ImageNormal = resCallController.header_voice_off;
            // Any call type other than "P2P_OUTGOING" is recorded as "P2P_INCOMING", a null type
            // included.
            if (ioCallType != "P2P_OUTGOING")
			{
                ioCallType = "P2P_INCOMING";
            }

			try
			{
                JSONMobAPI m = new JSONMobAPI();
                // Any exception from the report is swallowed, so the hangup and cleanup below
                // still run.
                m.JsonAddRecentCall(torleviaDesktop.Instance().phoneRegister, ioCallType, "0", torleviaDesktop.Instance().ioNumberMakeCall, ioDateStart.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss"), DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"), "CDW", Properties.Resources.CNF_url_mobileAPI);
			}
			catch (Exception) {
			}
			unsafe
			{
				if (_sip.wpHangupCall() == 0)
				{
					Console.WriteLine("CONSOLE > INFO : Hangup Call");
				}
			}
			WindowState = FormWindowState.Normal;
			cleanChatControl();
			torleviaDesktop.Instance().hideScreenCall();
		}

		/// <summary>
		/// Statistics are polled every 1000 ms on a pool thread. Values come back through the
		/// callback set in OnTimedStatsEvent.
		/// </summary>
		private void btnStats_Click(object sender, EventArgs e)
		{
			// Stopping first leaves only one live poll when the button is pressed again, since a
			// fresh timer replaces T_Stats each time.
			statsStop();
			pnlStats.Visible = true;
			T_Stats = new System.Timers.Timer();
			T_Stats.Interval = 1000;
			T_Stats.Elapsed += this.OnTimedStatsEvent;
			T_Stats.Start();
		}

		/// <summary>
		/// On each tick, registers the statistics callback again, then asks the native side for
		/// info. The callback passes the transmit and receive figures on to SIPControlEvents.
		/// </summary>
		public void OnTimedStatsEvent(object source, ElapsedEventArgs e)
		{
			using (ScopeLogger s = new ScopeLogger(this, MethodBase.GetCurrentMethod()))
			{
				SIPImports.caOnGetInfoImpl(
				delegate(SIPImports.RvV2oipMediaStreamInfo Tx, SIPImports.RvV2oipMediaStreamInfo Rx)
				{
					 SIPControlEvents.Instance().OnGetInfo(Tx, Rx);
				});
				unsafe
				{
					if (_sip.wpGetInfo() == 0)
					{
						Console.WriteLine("CONSOLE > INFO : GetInfo");
						return;
					}
					Console.WriteLine("CONSOLE >ERROR : GetInfo");
				}
			}
		}


		private void btnHideStats_Click(object sender, EventArgs e)
		{
			statsStop();
		}

		/// <summary>
		/// Fills both statistics columns from the two structs. The average loss field is divided by
		/// 100 for display, so 250 shows as 2.5. It sets control text directly, so it has to run on
		/// the UI thread.
		/// </summary>
		public void changeStats(SIPImports.RvV2oipMediaStreamInfo Tx, SIPImports.RvV2oipMediaStreamInfo Rx)
		{
			this.lblFrameRateTxValue.Text = Tx.frameRate.ToString();
			this.lblResolutionTxValue.Text = SIPEnum.mRvV2oipMediaVideoResolution(Tx.resolution);
			this.lblBandwidthTxValue.Text = Tx.bandwidth.ToString();
			this.lblPacketsLossTxValue.Text = Tx.totalPacketLoss.ToString();
			this.lblAvgPacketsLossTxValue.Text = ((double)Tx.periodicPacketLossPercent / 100).ToString();
			this.lblJitterTxValue.Text = Tx.jitter.ToString();
			this.lblCodecTxValue.Text = SIPEnum.mRvV2oipMediaCodecType(Tx.codecType);
			// Rx
			this.lblFrameRateRxValue.Text = Rx.frameRate.ToString();
			this.lblResolutionRxValue.Text = SIPEnum.mRvV2oipMediaVideoResolution(Rx.resolution);
			this.lblBandwidthRxValue.Text = Rx.bandwidth.ToString();
			this.lblPacketLossRxValue.Text = Rx.totalPacketLoss.ToString();
			this.lblAvgPacketsLossRxValue.Text = ((double)Rx.periodicPacketLossPercent / 100).ToString();
			this.lblJitterRxValue.Text = Rx.jitter.ToString();
			this.lblCodecRxValue.Text = SIPEnum.mRvV2oipMediaCodecType(Rx.codecType);

			this.pnlStatsRx.Refresh();
			this.pnlStatsTx.Refresh();
		}

		/// <summary>
		/// When ioMuteVideo is true, a click calls wpMuteStream(1, 1), clears the flag, shows the
		/// camera-on images and sets the remote panel width to 184. Otherwise it calls (1, 0), sets
		/// the flag, shows the off images and sets the width to 200. The flag changes whatever the
		/// native call returns.
		/// </summary>
		private void btnCameraOn_Click(object sender, EventArgs e)
		{
			unsafe
			{
				if (ioMuteVideo)
				{
					if (_sip.wpMuteStream(1, 1) == 0)
					{
						Console.WriteLine("CONSOLE > INFO : MuteStream");
					}
					else
					{
						Console.WriteLine("CONSOLE >ERROR : MuteStream");
					}
					ioMuteVideo = false;
					btnCameraOn.ImageNormal = resCallController.header_camera_on;
					btnCameraOn.ImageClick = resCallController.header_camera_on_click;
					btnCameraOn.ImageHover = resCallController.header_camera_on_hover;
					btnCameraOn.Refresh();
					pnlRemote.Width = 184;
				}
				else
				{
					if (_sip.wpMuteStream(1, 0) == 0)
					{
						Console.WriteLine("CONSOLE > INFO : MuteStream");
					}
					else
					{
						Console.WriteLine("CONSOLE >ERROR : MuteStream");
					}
					ioMuteVideo = true;
					btnCameraOn.ImageNormal = resCallController.header_camera_off;
					btnCameraOn.ImageClick = resCallController.header_camera_off_click;
					btnCameraOn.ImageHover = resCallController.header_camera_off_hover;
					btnCameraOn.Refresh();
					pnlRemote.Width = 200;
				}
			}
		}

		/// <summary>
		/// True only when the remote user agent exactly matches one of the two fixed strings,
		/// compared case-sensitively; a null agent makes Equals throw.
		/// </summary>
		public unsafe bool isVRSCall()
		{
			string useragent = _sip.wpGetRemoteUserAgent();

			if (useragent.Equals("Lormetec") || useragent.Equals("Lormetec Support"))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// When ioMuteAudio is true, a click sends enable false and clears the flag; when it is
		/// false, it sends enable true and sets the flag. The flag therefore always matches the
		/// last enable value sent.
		/// </summary>
		private void btnVoiceOn_Click(object sender, EventArgs e)
		{
			unsafe
			{
				if (ioMuteAudio)
				{
					IntPtr buffer = Marshal.StringToHGlobalAnsi("{\"action\":\"voice\", \"data\":{\"enable\":false}}");
					_sip.wpSendINFO((sbyte*)buffer.ToPointer());
					Marshal.FreeHGlobal(buffer);
					Console.WriteLine("CONSOLE > INFO : MuteStream FALSE");
					ioMuteAudio = false;
					imageVoiceButton(ioMuteAudio);
				}
				else
				{
					IntPtr buffer = Marshal.StringToHGlobalAnsi("{\"action\":\"voice\", \"data\":{\"enable\":true}}");
					_sip.wpSendINFO((sbyte*)buffer.ToPointer());
					Marshal.FreeHGlobal(buffer);
					Console.WriteLine("CONSOLE > INFO : MuteStream TRUE");
					ioMuteAudio = true;
					imageVoiceButton(ioMuteAudio);
				}
			}
		}

		/// <summary>
		/// Sets ioMuteAudio itself, so one call brings the flag and the images into line; true
		/// selects the voice-on images.
		/// </summary>
		public void imageVoiceButton (Boolean _muteAudio)
		{
			ioMuteAudio = _muteAudio;
			if (ioMuteAudio)
			{
				btnVoiceOn.ImageNormal = resCallController.header_voice_on;
				btnVoiceOn.ImageClick = resCallController.header_voice_on_click;
				btnVoiceOn.ImageHover = resCallController.header_voice_on_hover;
				btnVoiceOn.Refresh();
			}
			else
			{
				btnVoiceOn.ImageNormal = resCallController.header_voice_off;
				btnVoiceOn.ImageClick = resCallController.header_voice_off_click;
				btnVoiceOn.ImageHover = resCallController.header_voice_off_hover;
				btnVoiceOn.Refresh();
			}
		}

		/// <summary>
		/// A failed report is swallowed, as in imbEndCall_Click, so hiding and the hangup still run.
		/// ioCallType is sent unchanged.
		/// </summary>
		private void btnCloseForm_Click(object sender, EventArgs e)
		{
			stopT_Call();
			T_ControlsCall.Stop();
			statsStop();
			WindowState = FormWindowState.Normal;
			btnCameraOn.ImageNormal = resCallController.header_camera_off;
			btnVoiceOn.ImageNormal = resCallController.header_voice_off;
			try
			{
            JSONMobAPI jsMobAPI = new JSONMobAPI();
            jsMobAPI.JsonAddRecentCall(torleviaDesktop.Instance().phoneRegister, ioCallType, "0", torleviaDesktop.Instance().ioNumberMakeCall, ioDateStart.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss"), DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"), "CDW", Properties.Resources.CNF_url_mobileAPI);
			}
			catch (Exception) {
			}

			// Here the window is hidden before the hangup, and the chat is not cleared, unlike
			// imbEndCall_Click.
			torleviaDesktop.Instance().hideScreenCall();
			unsafe
			{
				if (_sip.wpHangupCall() == 0)
				{
					Console.WriteLine("CONSOLE > INFO : Hangup Call");
				}
			}
		}

		/// <summary>
		/// With stats never opened, T_Stats is null and only the panel is hidden.
		/// </summary>
		public void statsStop()
		{
			if (T_Stats != null)
			{
				T_Stats.Stop();
			}
			pnlStats.Visible = false;
		}

		/// <summary>
		/// Walks backwards because disposing a label removes it from the panel, which would shift
		/// the indexes not yet visited. Each label's own Font is disposed as well.
		/// </summary>
		public void cleanChatControl ()
		{
			for (int i = flpTextChat.Controls.Count - 1; i >= 0; i--)
			{
				Control label = flpTextChat.Controls[i];
				label.Dispose();
				label.Font.Dispose();
			}
			flpTextChat.Controls.Clear();
			flpTextChat.Visible = false;
			txtInsertText.Text = "";
		}

		private void btnSettings_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Shows the call header and the end button. The voice and chat buttons appear only when
		/// isVRSCall returns true; otherwise the chat input panel is hidden too.
		/// </summary>
		private void showControlsCall()
		{
			pnlIncalls.Visible = true;
			pnlIncalls.Refresh();
			imbEndCall.Visible = true;
			if (isVRSCall())
			{
				btnVoiceOn.Visible = true;
				imbTextChat.Visible = true;
			}
			else
			{
				btnVoiceOn.Visible = false;
				imbTextChat.Visible = false;
				pnlInsertText.Visible = false;
			}
			imbSearch.Visible = false;
			imbHangup.Visible = false;
		}

		/// <summary>
		/// Hides the overlay controls only; the chat input and chat list stay as they are.
		/// </summary>
		private void hideControlsCall()
		{
			pnlIncalls.Visible = false;
			imbEndCall.Visible = false;
			imbTextChat.Visible = false;
			imbSearch.Visible = false;
		}

		/// <summary>
		/// A click toggles the overlay. Showing it also restarts the 3000 ms countdown that hides
		/// it again.
		/// </summary>
		private void pnlVideo_Click(object sender, EventArgs e)
		{
			if (pnlIncalls.Visible)
			{
				hideControlsCall();
			}
			else
			{
				showControlsCall();
				initTimerControlsCall();
			}
		}

		/// <summary>
		/// Each time the cursor enters the video panel, the overlay is shown and the hide countdown
		/// starts over.
		/// </summary>
		private void pnlVideo_MouseEnter(object sender, EventArgs e)
		{
			showControlsCall();
			initTimerControlsCall();
		}

		/// <summary>
		/// The title bar is repainted only when the window is maximized.
		/// </summary>
		private void btnMaximize_Click(object sender, EventArgs e)
		{
			if (WindowState == FormWindowState.Maximized)
			{
				WindowState = FormWindowState.Normal;
			}
			else
			{
				WindowState = FormWindowState.Maximized;
				pnlTitleBar.Refresh();
			}
		}

		private void btnMinimize_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		/// <summary>
		/// Runs function once on the UI thread after time ms, then stops that timer. The returned
		/// value is the timer's slot in timerList, and the timer stays there after it fires.
		/// </summary>
		public int SetTimeout(int time, Action function)
		{
			System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer();
			tmr.Interval = time;
			tmr.Tick += (s, ev) =>
				{
					function();
					 tmr.Stop();
				};
			tmr.Start();
			
			timerMaxIndex++;
			timerList[timerMaxIndex] = tmr;
			return timerMaxIndex;
		}

		private void notifyLormetec_Click(object sender, EventArgs e)
		{
			torleviaDesktop.Instance().notifyIconScreenCall();
		}

		public void hideNotifyIcon()
		{
			notifyLormetec.Visible = false;
		}

		/// <summary>
		/// Closing stops the call clock and, unless the desktop window reports a logout, ends the
		/// application.
		/// </summary>
		private void torleviaScreenCall_FormClosing(object sender, FormClosingEventArgs e)
		{
			stopT_Call();
			if (torleviaDesktop.Instance().isLogout == false)
			{
				Application.ExitThread();
				Application.Exit();
			}
		}

		/// <summary>
		/// Each time the window is shown it is reset to 947 by 566 in the normal state.
		/// </summary>
		private void torleviaScreenCall_Shown(object sender, EventArgs e)
		{
			this.Size = new Size(947, 566);
			WindowState = FormWindowState.Normal;
		}

		/// <summary>
		/// Any change of visibility, hiding included, returns the window state to normal.
		/// </summary>
		private void torleviaScreenCall_VisibleChanged(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Normal;
		}

		/// <summary>
		/// The chat input and the chat list open and close together, and ioVisibleChat follows
		/// their state.
		/// </summary>
		private void imbTextChat_Click(object sender, EventArgs e)
		{
			if (!pnlInsertText.Visible)
			{
				pnlInsertText.Visible = true;
				flpTextChat.Visible = true;
				txtInsertText.Focus();
				ioVisibleChat = true;
			}
			else
			{
				pnlInsertText.Visible = false;
				flpTextChat.Visible = false;
				ioVisibleChat = false;
			}
		}

		/// <summary>
		/// Enter with text that is not blank sends the text as a SIP MESSAGE and adds it to the
		/// list as a grey line, even when the send returns nonzero. Blank or whitespace-only text
		/// does nothing.
		/// </summary>
		private void txtInsertText_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Return) & (!String.IsNullOrWhiteSpace(txtInsertText.Text)))
			{
				unsafe
				{
					IntPtr buffer = Marshal.StringToHGlobalAnsi(txtInsertText.Text);
					if (_sip.wpSendMESSAGE((sbyte*)buffer.ToPointer()) == 0)
					{
						Console.WriteLine("/nSEND---");
					}
					Marshal.FreeHGlobal(buffer);
					Label label = new Label();
					label.ForeColor = Color.FromArgb(202, 202, 202);
					label.Text = txtInsertText.Text;
					label.AutoSize = true;
					label.MinimumSize = new Size(260, 34);
					label.TextAlign = ContentAlignment.MiddleLeft;
                    label.Dock = DockStyle.None;
                    label.BackColor = Color.FromArgb(66, 66, 66);
					label.Font = new Font("Segoe UI", 12F);
					label.Padding = new Padding(14, 7, 14, 7);
					label.BorderStyle = BorderStyle.FixedSingle;
					label.MouseClick += new MouseEventHandler(labelChat_Click);
					label.MouseHover += new EventHandler(labelChat_MouseHover);
					label.MouseLeave += new EventHandler(labelChat_MouseLeave);
					flpTextChat.Controls.Add(label);
					txtInsertText.Text = "";
					txtInsertText.Focus();
					flpTextChat.ScrollControlIntoView(label);
				}
			}
		}

		/// <summary>
		/// The same send-and-display steps as pressing Enter in txtInsertText_KeyDown, triggered by
		/// clicking the enter icon.
		/// </summary>
		private void pbxEnter_Click(object sender, EventArgs e)
		{
			if (!String.IsNullOrWhiteSpace(txtInsertText.Text))
			{
				unsafe
				{
					IntPtr buffer = Marshal.StringToHGlobalAnsi(txtInsertText.Text);
					if (_sip.wpSendMESSAGE((sbyte*)buffer.ToPointer()) == 0)
					{
						Console.WriteLine("/nSEND---");
					}
					Marshal.FreeHGlobal(buffer);
					Label label = new Label();
					label.ForeColor = Color.FromArgb(202, 202, 202);
					label.Text = txtInsertText.Text;
					label.AutoSize = true;
					label.MinimumSize = new Size(260, 34);
					label.TextAlign = ContentAlignment.MiddleLeft;
                    label.Dock = DockStyle.None;
                    label.BackColor = Color.FromArgb(66, 66, 66);
					label.Font = new Font("Segoe UI", 12F);
					label.Padding = new Padding(14, 7, 14, 7);
					label.BorderStyle = BorderStyle.FixedSingle;
					label.MouseClick += new MouseEventHandler(labelChat_Click);
					label.MouseHover += new EventHandler(labelChat_MouseHover);
					label.MouseLeave += new EventHandler(labelChat_MouseLeave);
					flpTextChat.Controls.Add(label);
					txtInsertText.Text = "";
					txtInsertText.Focus();
					flpTextChat.ScrollControlIntoView(label);
				}
			}
		}

		/// <summary>
		/// Incoming text is green and sent text grey. The panel opens by itself while hidden, so a
		/// first message on an empty panel opens it.
		/// </summary>
		private void UpdateText(String text)
		{
			Label label = new Label();
			label.ForeColor = Color.FromArgb(191, 255, 115);
			label.Text = text;
			label.AutoSize = true;
			label.MinimumSize = new Size(260, 34);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.Dock = DockStyle.None;
			label.BackColor = Color.FromArgb(66, 66, 66);
			label.Font = new Font("Segoe UI", 12F);
			label.Padding = new Padding(14, 7, 14, 7);
			label.BorderStyle = BorderStyle.FixedSingle;
			label.MouseClick += new MouseEventHandler(labelChat_Click);
			label.MouseHover += new EventHandler(labelChat_MouseHover);
			label.MouseLeave += new EventHandler(labelChat_MouseLeave);
			flpTextChat.Controls.Add(label);
			if ((flpTextChat.Visible == false) && (flpTextChat.Controls.Count > 0))
			{
				pnlInsertText.Visible = true;
				flpTextChat.Visible = true;
			}
			flpTextChat.ScrollControlIntoView(label);
		}

		/// <summary>
		/// Invoke runs UpdateText on the UI thread and blocks the caller until it finishes. It
		/// goes through the call window, whose handle exists before the panel's.
		/// </summary>
		public void chatReceiveMessage(String msg)
		{
			 this.Invoke(new UpdateChatCallback(this.UpdateText), new object[] { msg });
		}
		
		/// <summary>
		/// Draws a 3-pixel frame around the clip rectangle, which covers the whole panel only on a
		/// full repaint.
		/// </summary>
		private void pnlInsertText_Paint(object sender, PaintEventArgs e)
		{
			base.OnPaint(e);
			using (SolidBrush brush = new SolidBrush(Color.FromArgb(117, 211, 255)))
			using (Pen pen = new Pen(brush, 3))
			{
				e.Graphics.DrawRectangle(pen, e.ClipRectangle);
			}
		}
		private void toolTipInfo_Draw(object sender, DrawToolTipEventArgs e)
		{
			e.DrawBackground();
            e.DrawBorder();
            e.DrawText();
		}
		
		/// <summary>
		/// Any click highlights the line; a right click also stores its text and opens the Copy
		/// menu at the click point.
		/// </summary>
		private void labelChat_Click(object sender, MouseEventArgs e)
		{
			Label lbl = (Label)sender;
			lbl.BackColor = Color.FromArgb(70, 70, 70);
			if (e.Button == MouseButtons.Right)
			{
				ioClipboard = lbl.Text;
				cmsChat.Show(lbl, e.Location);
			}
		}
		
		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Copies the text stored by the last right-click on a chat line.
			Clipboard.SetText(ioClipboard);
			cmsChat.Hide();
		}

		/// <summary>
		/// Once the list reaches its 440-pixel maximum height with no horizontal bar, horizontal
		/// scrolling is set to zero and AutoScroll is turned off while the vertical bar is hidden,
		/// then turned back on.
		/// </summary>
		private void flpTextChat_Resize(object sender, EventArgs e)
		{
			if (flpTextChat.HorizontalScroll.Visible == false && flpTextChat.Height >= 440)
			{
				flpTextChat.HorizontalScroll.Maximum = 0;
				flpTextChat.AutoScroll = false;
				flpTextChat.VerticalScroll.Visible = false;
				flpTextChat.AutoScroll = true;
 			}
		}
		
		/// <summary>
		/// Hover darkens a line to grey 70; MouseLeave restores the grey 66 that every chat line is
		/// created with.
		/// </summary>
		private void labelChat_MouseHover (object sender, EventArgs e)
		{
			Label lbl = (Label)sender;
			lbl.BackColor = Color.FromArgb(70, 70, 70);
		}
		
		private void labelChat_MouseLeave (object sender, EventArgs e)
		{
			Label lbl = (Label)sender;
			lbl.BackColor = Color.FromArgb(66, 66, 66);
		}

		/// <summary>
		/// components owns the tray icon and the chat menu, so both are disposed along with the
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control, sets its look and layout, and wires up the event handlers. Layout
		/// is suspended while children are added and resumed at the end. The FixedSingle border set
		/// here is replaced by None in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(torleviaScreenCall));
			this.pnlTitleBar = new Panel();
			this.btnMaximize = new ImageButton_Lormetec();
			this.btnCloseForm = new ButtonPictures_Lormetec();
			this.btnMinimize = new ImageButton_Lormetec();
			this.btnStats = new ImageButton_Lormetec();
			this.pbxLogo = new PictureBox();
			this.pnlVideo = new Panel();
			this.pnlIncalls = new Panel();
			this.btnVoiceOn = new ImageButton_Lormetec();
			this.btnCameraOn = new ImageButton_Lormetec();
			this.lblTimeCall = new Label();
			this.lblIncall = new Label();
			this.lblCallNumber = new Label();
			this.imbTextChat = new ImageButton_Lormetec();
			this.imbSearch = new ImageButton_Lormetec();
			this.imbEndCall = new ImageButton_Lormetec();
			this.imbHangup = new ImageButton_Lormetec();
			this.pnlStats = new Panel();
			this.pnlStatsRx = new Panel();
			this.btnHideStats = new ButtonPictures_Lormetec();
			this.lblCodecRxValue = new Label();
			this.lblJitterRxValue = new Label();
			this.lblAvgPacketsLossRxValue = new Label();
			this.lblPacketLossRxValue = new Label();
			this.lblBandwidthRxValue = new Label();
			this.lblResolutionRxValue = new Label();
			this.lblFrameRateRxValue = new Label();
			this.lblCodecRx = new Label();
			this.lblJitterRx = new Label();
			this.lblAvgPacketsLossRx = new Label();
			this.lblPacketLossRx = new Label();
			this.lblBandwidthRx = new Label();
			this.lblResolutionRx = new Label();
			this.lblFrameRateRx = new Label();
			this.lblStatsRx = new Label();
			this.pnlStatsTx = new Panel();
			this.lblCodecTxValue = new Label();
			this.lblJitterTxValue = new Label();
			this.lblAvgPacketsLossTxValue = new Label();
			this.lblPacketsLossTxValue = new Label();
			this.lblBandwidthTxValue = new Label();
			this.lblResolutionTxValue = new Label();
			this.lblFrameRateTxValue = new Label();
			this.lblCodecTx = new Label();
			this.lblJitterTx = new Label();
			this.lblAvgPacketsLossTx = new Label();
			this.lblPacketsLossTx = new Label();
			this.lblBandwidthTx = new Label();
			this.lblResolutionTx = new Label();
			this.lblFrameRateTx = new Label();
			this.lblStatsTx = new Label();
			this.pnlRemote = new Panel();
			this.notifyLormetec = new NotifyIcon(this.components);
			this.flpTextChat = new FlowLayoutPanel();
			this.pnlInsertText = new Panel();
			this.pbxEnter = new PictureBox();
			this.txtInsertText = new TextBox();
			this.cmsChat = new ContextMenuStrip(this.components);
			this.copyToolStripMenuItem = new ToolStripMenuItem();
			this.pnlTitleBar.SuspendLayout();
			((ISupportInitialize)(this.btnMaximize)).BeginInit();
			((ISupportInitialize)(this.btnMinimize)).BeginInit();
			((ISupportInitialize)(this.btnStats)).BeginInit();
			((ISupportInitialize)(this.pbxLogo)).BeginInit();
			this.pnlVideo.SuspendLayout();
			this.pnlIncalls.SuspendLayout();
			((ISupportInitialize)(this.btnVoiceOn)).BeginInit();
			((ISupportInitialize)(this.btnCameraOn)).BeginInit();
			((ISupportInitialize)(this.imbTextChat)).BeginInit();
			((ISupportInitialize)(this.imbSearch)).BeginInit();
			((ISupportInitialize)(this.imbEndCall)).BeginInit();
			((ISupportInitialize)(this.imbHangup)).BeginInit();
			this.pnlStats.SuspendLayout();
			this.pnlStatsRx.SuspendLayout();
			this.pnlStatsTx.SuspendLayout();
			this.pnlInsertText.SuspendLayout();
			((ISupportInitialize)(this.pbxEnter)).BeginInit();
			this.cmsChat.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlTitleBar
			// 
			this.pnlTitleBar.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.pnlTitleBar.Controls.Add(this.btnMaximize);
			this.pnlTitleBar.Controls.Add(this.btnCloseForm);
			this.pnlTitleBar.Controls.Add(this.btnMinimize);
			this.pnlTitleBar.Controls.Add(this.btnStats);
			this.pnlTitleBar.Controls.Add(this.pbxLogo);
			this.pnlTitleBar.Location = new Point(0, 0);
			this.pnlTitleBar.Margin = new Padding(2);
			this.pnlTitleBar.Name = "pnlTitleBar";
			this.pnlTitleBar.Size = new Size(950, 32);
			this.pnlTitleBar.TabIndex = 1;
			this.pnlTitleBar.MouseDown += new MouseEventHandler(this.event_MouseDown);
			// 
			// btnMaximize
			// 
			this.btnMaximize.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnMaximize.DialogResult = DialogResult.None;
			this.btnMaximize.ImageClick = resTitleBar.titlebar_maximize_click;
			this.btnMaximize.ImageHover = resTitleBar.titlebar_maximize_hover;
			this.btnMaximize.ImageNormal = resTitleBar.titlebar_maximize_normal;
			this.btnMaximize.Location = new Point(815, 0);
			this.btnMaximize.Name = "btnMaximize";
			this.btnMaximize.Size = new Size(44, 32);
			this.btnMaximize.TabIndex = 9;
			this.btnMaximize.TabStop = false;
			this.btnMaximize.Click += new EventHandler(this.btnMaximize_Click);
			// 
			// btnCloseForm
			// 
			this.btnCloseForm.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnCloseForm.BackColor = Color.FromArgb(65, 65, 65);
			this.btnCloseForm.BackgroundHoverImage = resTitleBar.titlebar_close_hover;
			this.btnCloseForm.BackgroundImage = ((Image)(resTitleBar.titlebar_close_normal));
			this.btnCloseForm.BackgroundPressedImage = resTitleBar.titlebar_close_click;
			this.btnCloseForm.Image = null;
			this.btnCloseForm.Location = new Point(905, 0);
			this.btnCloseForm.Name = "btnCloseForm";
			this.btnCloseForm.Size = new Size(44, 32);
			this.btnCloseForm.TabIndex = 5;
			this.btnCloseForm.valueDialpad = null;
			this.btnCloseForm.Click += new EventHandler(this.btnCloseForm_Click);
			// 
			// btnMinimize
			// 
			this.btnMinimize.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnMinimize.DialogResult = DialogResult.None;
			this.btnMinimize.ImageClick = resTitleBar.titlebar_minimize_click;
			this.btnMinimize.ImageHover = resTitleBar.titlebar_minimize_hover;
			this.btnMinimize.ImageNormal = resTitleBar.titlebar_minimize_normal;
			this.btnMinimize.Location = new Point(860, 0);
			this.btnMinimize.Name = "btnMinimize";
			this.btnMinimize.Size = new Size(44, 32);
			this.btnMinimize.TabIndex = 8;
			this.btnMinimize.TabStop = false;
			this.btnMinimize.Click += new EventHandler(this.btnMinimize_Click);
			// 
			// btnStats
			// 
			this.btnStats.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnStats.DialogResult = DialogResult.None;
			this.btnStats.ImageClick = resLogin.login_button_info_click;
			this.btnStats.ImageHover = resLogin.login_button_info_hover;
			this.btnStats.ImageNormal = resLogin.login_button_info_normal;
			this.btnStats.Location = new Point(776, 5);
			this.btnStats.Name = "btnStats";
			this.btnStats.Size = new Size(26, 26);
			this.btnStats.TabIndex = 4;
			this.btnStats.TabStop = false;
			this.btnStats.Click += new EventHandler(this.btnStats_Click);
			// 
			// pbxLogo
			// 
			this.pbxLogo.Image = ((Image)(resTitleBar.titlebar_logo));
			this.pbxLogo.Location = new Point(0, 0);
			this.pbxLogo.Name = "pbxLogo";
			this.pbxLogo.Size = new Size(80, 32);
			this.pbxLogo.TabIndex = 0;
			this.pbxLogo.TabStop = false;
			this.pbxLogo.MouseDown += new MouseEventHandler(this.event_MouseDown);
			// 
			// pnlVideo
			// 
			this.pnlVideo.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.pnlVideo.Controls.Add(this.pnlIncalls);
			this.pnlVideo.Controls.Add(this.imbTextChat);
			this.pnlVideo.Controls.Add(this.imbSearch);
			this.pnlVideo.Controls.Add(this.imbEndCall);
			this.pnlVideo.Controls.Add(this.imbHangup);
			this.pnlVideo.Location = new Point(104, 33);
			this.pnlVideo.Name = "pnlVideo";
			this.pnlVideo.Size = new Size(740, 555);
			this.pnlVideo.TabIndex = 2;
			this.pnlVideo.Click += new EventHandler(this.pnlVideo_Click);
			this.pnlVideo.MouseEnter += new EventHandler(this.pnlVideo_MouseEnter);
			// 
			// pnlIncalls
			// 
			this.pnlIncalls.Anchor = (AnchorStyles.Top);
			this.pnlIncalls.Controls.Add(this.btnVoiceOn);
			this.pnlIncalls.Controls.Add(this.btnCameraOn);
			this.pnlIncalls.Controls.Add(this.lblTimeCall);
			this.pnlIncalls.Controls.Add(this.lblIncall);
			this.pnlIncalls.Controls.Add(this.lblCallNumber);
			this.pnlIncalls.Location = new Point(270, 4);
			this.pnlIncalls.Name = "pnlIncalls";
			this.pnlIncalls.Size = new Size(200, 103);
			this.pnlIncalls.TabIndex = 5;
			// 
			// btnVoiceOn
			// 
			this.btnVoiceOn.DialogResult = DialogResult.None;
            this.btnVoiceOn.ImageClick = resCallController.header_voice_off_click;
            this.btnVoiceOn.ImageHover = resCallController.header_voice_off_hover;
            this.btnVoiceOn.ImageNormal = resCallController.header_voice_off;
			this.btnVoiceOn.Location = new Point(4, 75);
			this.btnVoiceOn.Name = "btnVoiceOn";
			this.btnVoiceOn.Size = new Size(92, 24);
			this.btnVoiceOn.TabIndex = 28;
			this.btnVoiceOn.TabStop = false;
			this.btnVoiceOn.Click += new EventHandler(this.btnVoiceOn_Click);
			// 
			// btnCameraOn
			// 
			this.btnCameraOn.DialogResult = DialogResult.None;
            this.btnCameraOn.ImageClick = resCallController.header_camera_off_click;
            this.btnCameraOn.ImageHover = resCallController.header_camera_off_hover;
            this.btnCameraOn.ImageNormal = resCallController.header_camera_off;
			this.btnCameraOn.Location = new Point(151, 75);
			this.btnCameraOn.Name = "btnCameraOn";
			this.btnCameraOn.Size = new Size(45, 24);
			this.btnCameraOn.TabIndex = 27;
			this.btnCameraOn.TabStop = false;
			this.btnCameraOn.Click += new EventHandler(this.btnCameraOn_Click);
			// 
			// lblTimeCall
			// 
			this.lblTimeCall.AutoSize = true;
			this.lblTimeCall.Font = new Font("Segoe UI", 10F);
			this.lblTimeCall.ForeColor = Color.FromArgb(155, 155, 155);
			this.lblTimeCall.Location = new Point(152, 11);
			this.lblTimeCall.Name = "lblTimeCall";
			this.lblTimeCall.Size = new Size(44, 19);
			this.lblTimeCall.TabIndex = 6;
			this.lblTimeCall.Text = "00:00";
			this.lblTimeCall.Visible = false;
			// 
			// lblIncall
			// 
			this.lblIncall.Font = new Font("Segoe UI", 10F);
			this.lblIncall.ForeColor = Color.FromArgb(143, 198, 97);
			this.lblIncall.Location = new Point(59, 11);
			this.lblIncall.Name = "lblIncall";
			this.lblIncall.Size = new Size(94, 19);
			this.lblIncall.TabIndex = 5;
			this.lblIncall.Text = "In Call";
			this.lblIncall.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblCallNumber
			// 
			this.lblCallNumber.Font = new Font("Segoe UI", 19F);
			this.lblCallNumber.ForeColor = Color.FromArgb(174, 255, 126);
			this.lblCallNumber.Location = new Point(5, 34);
			this.lblCallNumber.Name = "lblCallNumber";
			this.lblCallNumber.Size = new Size(190, 36);
			this.lblCallNumber.TabIndex = 0;
			this.lblCallNumber.Text = "(000) 000-0000";
			this.lblCallNumber.TextAlign = ContentAlignment.TopCenter;
			// 
			// imbTextChat
			// 
            this.imbTextChat.Anchor = (AnchorStyles.Bottom);
			this.imbTextChat.DialogResult = DialogResult.None;
            this.imbTextChat.ImageClick = resCallController.menu_textchat_on_click;
            this.imbTextChat.ImageHover = resCallController.menu_textchat_on_hover;
            this.imbTextChat.ImageNormal = resCallController.menu_textchat_on_normal;
			this.imbTextChat.Location = new Point(235, 465);
			this.imbTextChat.Name = "imbTextChat";
			this.imbTextChat.Size = new Size(75, 50);
			this.imbTextChat.TabIndex = 4;
			this.imbTextChat.TabStop = false;
			this.imbTextChat.Visible = false;
			this.imbTextChat.Click += new EventHandler(this.imbTextChat_Click);
			// 
			// imbSearch
			// 
            this.imbSearch.Anchor = (AnchorStyles.Bottom);
			this.imbSearch.DialogResult = DialogResult.None;
            this.imbSearch.ImageClick = resCallController.menu_search_click;
            this.imbSearch.ImageHover = resCallController.menu_search_hover;
            this.imbSearch.ImageNormal = resCallController.menu_search_normal;
			this.imbSearch.Location = new Point(429, 465);
			this.imbSearch.Name = "imbSearch";
			this.imbSearch.Size = new Size(75, 50);
			this.imbSearch.TabIndex = 3;
			this.imbSearch.TabStop = false;
			this.imbSearch.Visible = false;
			// 
			// imbEndCall
			// 
            this.imbEndCall.Anchor = (AnchorStyles.Bottom);
			this.imbEndCall.DialogResult = DialogResult.None;
            this.imbEndCall.ImageClick = resCallController.menu_end_click;
            this.imbEndCall.ImageHover = resCallController.menu_end_hover;
            this.imbEndCall.ImageNormal = resCallController.menu_end_normal;
			this.imbEndCall.Location = new Point(310, 465);
			this.imbEndCall.Name = "imbEndCall";
			this.imbEndCall.Size = new Size(120, 50);
			this.imbEndCall.TabIndex = 2;
			this.imbEndCall.TabStop = false;
			this.imbEndCall.Click += new EventHandler(this.imbEndCall_Click);
			// 
			// imbHangup
			// 
            this.imbHangup.Anchor = (AnchorStyles.Bottom);
			this.imbHangup.DialogResult = DialogResult.None;
            this.imbHangup.ImageClick = resCallController.menu_hangup_click;
            this.imbHangup.ImageHover = resCallController.menu_hangup_hover;
            this.imbHangup.ImageNormal = resCallController.menu_hangup_normal;
			this.imbHangup.Location = new Point(310, 414);
			this.imbHangup.Name = "imbHangup";
			this.imbHangup.Size = new Size(120, 50);
			this.imbHangup.TabIndex = 1;
			this.imbHangup.TabStop = false;
			this.imbHangup.Visible = false;
			this.imbHangup.Click += new EventHandler(this.imbHangup_Click);
			// 
			// pnlStats
			// 
			this.pnlStats.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.pnlStats.BorderStyle = BorderStyle.FixedSingle;
			this.pnlStats.Controls.Add(this.pnlStatsRx);
			this.pnlStats.Controls.Add(this.pnlStatsTx);
			this.pnlStats.Location = new Point(542, 271);
			this.pnlStats.Name = "pnlStats";
			this.pnlStats.Size = new Size(386, 170);
			this.pnlStats.TabIndex = 26;
			// 
			// pnlStatsRx
			// 
			this.pnlStatsRx.BackColor = Color.FromArgb(60, 60, 60);
			this.pnlStatsRx.Controls.Add(this.btnHideStats);
			this.pnlStatsRx.Controls.Add(this.lblCodecRxValue);
			this.pnlStatsRx.Controls.Add(this.lblJitterRxValue);
			this.pnlStatsRx.Controls.Add(this.lblAvgPacketsLossRxValue);
			this.pnlStatsRx.Controls.Add(this.lblPacketLossRxValue);
			this.pnlStatsRx.Controls.Add(this.lblBandwidthRxValue);
			this.pnlStatsRx.Controls.Add(this.lblResolutionRxValue);
			this.pnlStatsRx.Controls.Add(this.lblFrameRateRxValue);
			this.pnlStatsRx.Controls.Add(this.lblCodecRx);
			this.pnlStatsRx.Controls.Add(this.lblJitterRx);
			this.pnlStatsRx.Controls.Add(this.lblAvgPacketsLossRx);
			this.pnlStatsRx.Controls.Add(this.lblPacketLossRx);
			this.pnlStatsRx.Controls.Add(this.lblBandwidthRx);
			this.pnlStatsRx.Controls.Add(this.lblResolutionRx);
			this.pnlStatsRx.Controls.Add(this.lblFrameRateRx);
			this.pnlStatsRx.Controls.Add(this.lblStatsRx);
			this.pnlStatsRx.Location = new Point(193, 0);
			this.pnlStatsRx.Name = "pnlStatsRx";
			this.pnlStatsRx.Size = new Size(193, 170);
			this.pnlStatsRx.TabIndex = 2;
			// 
			// btnHideStats
			// 
			this.btnHideStats.BackColor = Color.FromArgb(65, 65, 65);
			this.btnHideStats.BackgroundHoverImage = resTitleBar.titlebar_close_hover;
			this.btnHideStats.BackgroundImage = ((Image)(resTitleBar.titlebar_close_normal));
			this.btnHideStats.BackgroundPressedImage = resTitleBar.titlebar_close_click;
			this.btnHideStats.Image = null;
			this.btnHideStats.Location = new Point(143, 3);
			this.btnHideStats.Name = "btnHideStats";
			this.btnHideStats.Size = new Size(44, 32);
			this.btnHideStats.TabIndex = 2;
			this.btnHideStats.valueDialpad = null;
			this.btnHideStats.Click += new EventHandler(this.btnHideStats_Click);
			// 
			// lblCodecRxValue
			// 
			this.lblCodecRxValue.AutoSize = true;
			this.lblCodecRxValue.ForeColor = Color.White;
			this.lblCodecRxValue.Location = new Point(50, 144);
			this.lblCodecRxValue.Name = "lblCodecRxValue";
			this.lblCodecRxValue.Size = new Size(13, 13);
			this.lblCodecRxValue.TabIndex = 27;
			this.lblCodecRxValue.Text = "_";
			// 
			// lblJitterRxValue
			// 
			this.lblJitterRxValue.AutoSize = true;
			this.lblJitterRxValue.ForeColor = Color.White;
			this.lblJitterRxValue.Location = new Point(41, 124);
			this.lblJitterRxValue.Name = "lblJitterRxValue";
			this.lblJitterRxValue.Size = new Size(13, 13);
			this.lblJitterRxValue.TabIndex = 26;
			this.lblJitterRxValue.Text = "_";
			// 
			// lblAvgPacketsLossRxValue
			// 
			this.lblAvgPacketsLossRxValue.AutoSize = true;
			this.lblAvgPacketsLossRxValue.ForeColor = Color.White;
			this.lblAvgPacketsLossRxValue.Location = new Point(129, 106);
			this.lblAvgPacketsLossRxValue.Name = "lblAvgPacketsLossRxValue";
			this.lblAvgPacketsLossRxValue.Size = new Size(13, 13);
			this.lblAvgPacketsLossRxValue.TabIndex = 25;
			this.lblAvgPacketsLossRxValue.Text = "_";
			// 
			// lblPacketLossRxValue
			// 
			this.lblPacketLossRxValue.AutoSize = true;
			this.lblPacketLossRxValue.ForeColor = Color.White;
			this.lblPacketLossRxValue.Location = new Point(81, 87);
			this.lblPacketLossRxValue.Name = "lblPacketLossRxValue";
			this.lblPacketLossRxValue.Size = new Size(13, 13);
			this.lblPacketLossRxValue.TabIndex = 24;
			this.lblPacketLossRxValue.Text = "_";
			// 
			// lblBandwidthRxValue
			// 
			this.lblBandwidthRxValue.AutoSize = true;
			this.lblBandwidthRxValue.ForeColor = Color.White;
			this.lblBandwidthRxValue.Location = new Point(73, 68);
			this.lblBandwidthRxValue.Name = "lblBandwidthRxValue";
			this.lblBandwidthRxValue.Size = new Size(13, 13);
			this.lblBandwidthRxValue.TabIndex = 23;
			this.lblBandwidthRxValue.Text = "_";
			// 
			// lblResolutionRxValue
			// 
			this.lblResolutionRxValue.AutoSize = true;
			this.lblResolutionRxValue.ForeColor = Color.White;
			this.lblResolutionRxValue.Location = new Point(73, 49);
			this.lblResolutionRxValue.Name = "lblResolutionRxValue";
			this.lblResolutionRxValue.Size = new Size(13, 13);
			this.lblResolutionRxValue.TabIndex = 22;
			this.lblResolutionRxValue.Text = "_";
			// 
			// lblFrameRateRxValue
			// 
			this.lblFrameRateRxValue.AutoSize = true;
			this.lblFrameRateRxValue.ForeColor = Color.White;
			this.lblFrameRateRxValue.Location = new Point(73, 28);
			this.lblFrameRateRxValue.Name = "lblFrameRateRxValue";
			this.lblFrameRateRxValue.Size = new Size(13, 13);
			this.lblFrameRateRxValue.TabIndex = 21;
			this.lblFrameRateRxValue.Text = "_";
			// 
			// lblCodecRx
			// 
			this.lblCodecRx.AutoSize = true;
			this.lblCodecRx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblCodecRx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblCodecRx.Location = new Point(3, 142);
			this.lblCodecRx.Name = "lblCodecRx";
			this.lblCodecRx.Size = new Size(47, 15);
			this.lblCodecRx.TabIndex = 20;
			this.lblCodecRx.Text = "Codec :";
			// 
			// lblJitterRx
			// 
			this.lblJitterRx.AutoSize = true;
			this.lblJitterRx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblJitterRx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblJitterRx.Location = new Point(3, 123);
			this.lblJitterRx.Name = "lblJitterRx";
			this.lblJitterRx.Size = new Size(38, 15);
			this.lblJitterRx.TabIndex = 19;
			this.lblJitterRx.Text = "Jitter :";
			// 
			// lblAvgPacketsLossRx
			// 
			this.lblAvgPacketsLossRx.AutoSize = true;
			this.lblAvgPacketsLossRx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblAvgPacketsLossRx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblAvgPacketsLossRx.Location = new Point(3, 104);
			this.lblAvgPacketsLossRx.Name = "lblAvgPacketsLossRx";
			this.lblAvgPacketsLossRx.Size = new Size(126, 15);
			this.lblAvgPacketsLossRx.TabIndex = 18;
			this.lblAvgPacketsLossRx.Text = "Avg. (%) Packets Lost :";
			// 
			// lblPacketLossRx
			// 
			this.lblPacketLossRx.AutoSize = true;
			this.lblPacketLossRx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblPacketLossRx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblPacketLossRx.Location = new Point(3, 85);
			this.lblPacketLossRx.Name = "lblPacketLossRx";
			this.lblPacketLossRx.Size = new Size(78, 15);
			this.lblPacketLossRx.TabIndex = 17;
			this.lblPacketLossRx.Text = "Packets Lost :";
			// 
			// lblBandwidthRx
			// 
			this.lblBandwidthRx.AutoSize = true;
			this.lblBandwidthRx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblBandwidthRx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblBandwidthRx.Location = new Point(3, 66);
			this.lblBandwidthRx.Name = "lblBandwidthRx";
			this.lblBandwidthRx.Size = new Size(70, 15);
			this.lblBandwidthRx.TabIndex = 16;
			this.lblBandwidthRx.Text = "Bandwidth :";
			// 
			// lblResolutionRx
			// 
			this.lblResolutionRx.AutoSize = true;
			this.lblResolutionRx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblResolutionRx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblResolutionRx.Location = new Point(3, 47);
			this.lblResolutionRx.Name = "lblResolutionRx";
			this.lblResolutionRx.Size = new Size(69, 15);
			this.lblResolutionRx.TabIndex = 15;
			this.lblResolutionRx.Text = "Resolution :";
			// 
			// lblFrameRateRx
			// 
			this.lblFrameRateRx.AutoSize = true;
			this.lblFrameRateRx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblFrameRateRx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblFrameRateRx.Location = new Point(3, 28);
			this.lblFrameRateRx.Name = "lblFrameRateRx";
			this.lblFrameRateRx.Size = new Size(69, 15);
			this.lblFrameRateRx.TabIndex = 14;
			this.lblFrameRateRx.Text = "Frame rate :";
			// 
			// lblStatsRx
			// 
			this.lblStatsRx.AutoSize = true;
			this.lblStatsRx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblStatsRx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblStatsRx.Location = new Point(3, 9);
			this.lblStatsRx.Name = "lblStatsRx";
			this.lblStatsRx.Size = new Size(47, 15);
			this.lblStatsRx.TabIndex = 13;
			this.lblStatsRx.Text = "Stats Rx";
			// 
			// pnlStatsTx
			// 
			this.pnlStatsTx.BackColor = Color.FromArgb(60, 60, 60);
			this.pnlStatsTx.Controls.Add(this.lblCodecTxValue);
			this.pnlStatsTx.Controls.Add(this.lblJitterTxValue);
			this.pnlStatsTx.Controls.Add(this.lblAvgPacketsLossTxValue);
			this.pnlStatsTx.Controls.Add(this.lblPacketsLossTxValue);
			this.pnlStatsTx.Controls.Add(this.lblBandwidthTxValue);
			this.pnlStatsTx.Controls.Add(this.lblResolutionTxValue);
			this.pnlStatsTx.Controls.Add(this.lblFrameRateTxValue);
			this.pnlStatsTx.Controls.Add(this.lblCodecTx);
			this.pnlStatsTx.Controls.Add(this.lblJitterTx);
			this.pnlStatsTx.Controls.Add(this.lblAvgPacketsLossTx);
			this.pnlStatsTx.Controls.Add(this.lblPacketsLossTx);
			this.pnlStatsTx.Controls.Add(this.lblBandwidthTx);
			this.pnlStatsTx.Controls.Add(this.lblResolutionTx);
			this.pnlStatsTx.Controls.Add(this.lblFrameRateTx);
			this.pnlStatsTx.Controls.Add(this.lblStatsTx);
			this.pnlStatsTx.Location = new Point(-1, 0);
			this.pnlStatsTx.Name = "pnlStatsTx";
			this.pnlStatsTx.Size = new Size(193, 170);
			this.pnlStatsTx.TabIndex = 1;
			// 
			// lblCodecTxValue
			// 
			this.lblCodecTxValue.AutoSize = true;
			this.lblCodecTxValue.ForeColor = Color.White;
			this.lblCodecTxValue.Location = new Point(50, 144);
			this.lblCodecTxValue.Name = "lblCodecTxValue";
			this.lblCodecTxValue.Size = new Size(13, 13);
			this.lblCodecTxValue.TabIndex = 26;
			this.lblCodecTxValue.Text = "_";
			// 
			// lblJitterTxValue
			// 
			this.lblJitterTxValue.AutoSize = true;
			this.lblJitterTxValue.ForeColor = Color.White;
			this.lblJitterTxValue.Location = new Point(41, 125);
			this.lblJitterTxValue.Name = "lblJitterTxValue";
			this.lblJitterTxValue.Size = new Size(13, 13);
			this.lblJitterTxValue.TabIndex = 25;
			this.lblJitterTxValue.Text = "_";
			// 
			// lblAvgPacketsLossTxValue
			// 
			this.lblAvgPacketsLossTxValue.AutoSize = true;
			this.lblAvgPacketsLossTxValue.ForeColor = Color.White;
			this.lblAvgPacketsLossTxValue.Location = new Point(129, 106);
			this.lblAvgPacketsLossTxValue.Name = "lblAvgPacketsLossTxValue";
			this.lblAvgPacketsLossTxValue.Size = new Size(13, 13);
			this.lblAvgPacketsLossTxValue.TabIndex = 24;
			this.lblAvgPacketsLossTxValue.Text = "_";
			// 
			// lblPacketsLossTxValue
			// 
			this.lblPacketsLossTxValue.AutoSize = true;
			this.lblPacketsLossTxValue.ForeColor = Color.White;
			this.lblPacketsLossTxValue.Location = new Point(81, 87);
			this.lblPacketsLossTxValue.Name = "lblPacketsLossTxValue";
			this.lblPacketsLossTxValue.Size = new Size(13, 13);
			this.lblPacketsLossTxValue.TabIndex = 23;
			this.lblPacketsLossTxValue.Text = "_";
			// 
			// lblBandwidthTxValue
			// 
			this.lblBandwidthTxValue.AutoSize = true;
			this.lblBandwidthTxValue.ForeColor = Color.White;
			this.lblBandwidthTxValue.Location = new Point(72, 66);
			this.lblBandwidthTxValue.Name = "lblBandwidthTxValue";
			this.lblBandwidthTxValue.Size = new Size(13, 13);
			this.lblBandwidthTxValue.TabIndex = 22;
			this.lblBandwidthTxValue.Text = "_";
			// 
			// lblResolutionTxValue
			// 
			this.lblResolutionTxValue.AutoSize = true;
			this.lblResolutionTxValue.ForeColor = Color.White;
			this.lblResolutionTxValue.Location = new Point(72, 48);
			this.lblResolutionTxValue.Name = "lblResolutionTxValue";
			this.lblResolutionTxValue.Size = new Size(13, 13);
			this.lblResolutionTxValue.TabIndex = 21;
			this.lblResolutionTxValue.Text = "_";
			// 
			// lblFrameRateTxValue
			// 
			this.lblFrameRateTxValue.AutoSize = true;
			this.lblFrameRateTxValue.ForeColor = Color.White;
			this.lblFrameRateTxValue.Location = new Point(72, 28);
			this.lblFrameRateTxValue.Name = "lblFrameRateTxValue";
			this.lblFrameRateTxValue.Size = new Size(13, 13);
			this.lblFrameRateTxValue.TabIndex = 20;
			this.lblFrameRateTxValue.Text = "_";
			// 
			// lblCodecTx
			// 
			this.lblCodecTx.AutoSize = true;
			this.lblCodecTx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblCodecTx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblCodecTx.Location = new Point(3, 142);
			this.lblCodecTx.Name = "lblCodecTx";
			this.lblCodecTx.Size = new Size(47, 15);
			this.lblCodecTx.TabIndex = 19;
			this.lblCodecTx.Text = "Codec :";
			// 
			// lblJitterTx
			// 
			this.lblJitterTx.AutoSize = true;
			this.lblJitterTx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblJitterTx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblJitterTx.Location = new Point(3, 123);
			this.lblJitterTx.Name = "lblJitterTx";
			this.lblJitterTx.Size = new Size(38, 15);
			this.lblJitterTx.TabIndex = 18;
			this.lblJitterTx.Text = "Jitter :";
			// 
			// lblAvgPacketsLossTx
			// 
			this.lblAvgPacketsLossTx.AutoSize = true;
			this.lblAvgPacketsLossTx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblAvgPacketsLossTx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblAvgPacketsLossTx.Location = new Point(3, 104);
			this.lblAvgPacketsLossTx.Name = "lblAvgPacketsLossTx";
			this.lblAvgPacketsLossTx.Size = new Size(126, 15);
			this.lblAvgPacketsLossTx.TabIndex = 17;
			this.lblAvgPacketsLossTx.Text = "Avg. (%) Packets Lost :";
			// 
			// lblPacketsLossTx
			// 
			this.lblPacketsLossTx.AutoSize = true;
			this.lblPacketsLossTx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblPacketsLossTx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblPacketsLossTx.Location = new Point(3, 85);
			this.lblPacketsLossTx.Name = "lblPacketsLossTx";
			this.lblPacketsLossTx.Size = new Size(78, 15);
			this.lblPacketsLossTx.TabIndex = 16;
			this.lblPacketsLossTx.Text = "Packets Lost :";
			// 
			// lblBandwidthTx
			// 
			this.lblBandwidthTx.AutoSize = true;
			this.lblBandwidthTx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblBandwidthTx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblBandwidthTx.Location = new Point(3, 66);
			this.lblBandwidthTx.Name = "lblBandwidthTx";
			this.lblBandwidthTx.Size = new Size(70, 15);
			this.lblBandwidthTx.TabIndex = 15;
			this.lblBandwidthTx.Text = "Bandwidth :";
			// 
			// lblResolutionTx
			// 
			this.lblResolutionTx.AutoSize = true;
			this.lblResolutionTx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblResolutionTx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblResolutionTx.Location = new Point(3, 47);
			this.lblResolutionTx.Name = "lblResolutionTx";
			this.lblResolutionTx.Size = new Size(69, 15);
			this.lblResolutionTx.TabIndex = 14;
			this.lblResolutionTx.Text = "Resolution :";
			// 
			// lblFrameRateTx
			// 
			this.lblFrameRateTx.AutoSize = true;
			this.lblFrameRateTx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblFrameRateTx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblFrameRateTx.Location = new Point(3, 28);
			this.lblFrameRateTx.Name = "lblFrameRateTx";
			this.lblFrameRateTx.Size = new Size(69, 15);
			this.lblFrameRateTx.TabIndex = 13;
			this.lblFrameRateTx.Text = "Frame rate :";
			// 
			// lblStatsTx
			// 
			this.lblStatsTx.AutoSize = true;
			this.lblStatsTx.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			this.lblStatsTx.ForeColor = Color.FromArgb(230, 230, 230);
			this.lblStatsTx.Location = new Point(3, 9);
			this.lblStatsTx.Name = "lblStatsTx";
			this.lblStatsTx.Size = new Size(46, 15);
			this.lblStatsTx.TabIndex = 12;
			this.lblStatsTx.Text = "Stats Tx";
			// 
			// pnlRemote
			// 
			this.pnlRemote.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.pnlRemote.Location = new Point(737, 68);
			this.pnlRemote.Name = "pnlRemote";
			this.pnlRemote.Size = new Size(184, 150);
			this.pnlRemote.TabIndex = 0;
			// 
			// notifyLormetec
			// 
			this.notifyLormetec.Icon = ((Icon)(resources.GetObject("notifyLormetec.Icon")));
			this.notifyLormetec.Text = "Lormetec";
			this.notifyLormetec.Click += new EventHandler(this.notifyLormetec_Click);
			// 
			// flpTextChat
			// 
			this.flpTextChat.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.flpTextChat.AutoSize = true;
			this.flpTextChat.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.flpTextChat.BackColor = Color.FromArgb(104, 104, 104);
			this.flpTextChat.FlowDirection = FlowDirection.TopDown;
			this.flpTextChat.Font = new Font("Segoe UI", 10F);
			this.flpTextChat.Location = new Point(-1, 472);
			this.flpTextChat.Margin = new Padding(0);
			this.flpTextChat.MaximumSize = new Size(260, 440);
			this.flpTextChat.Name = "flpTextChat";
			this.flpTextChat.Size = new Size(0, 0);
			this.flpTextChat.TabIndex = 27;
			this.flpTextChat.Visible = false;
			this.flpTextChat.WrapContents = false;
			this.flpTextChat.Resize += new EventHandler(this.flpTextChat_Resize);
			// 
			// pnlInsertText
			// 
			this.pnlInsertText.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.pnlInsertText.BackColor = Color.FromArgb(25, 110, 149);
			this.pnlInsertText.BorderStyle = BorderStyle.FixedSingle;
			this.pnlInsertText.Controls.Add(this.pbxEnter);
			this.pnlInsertText.Controls.Add(this.txtInsertText);
			this.pnlInsertText.Location = new Point(0, 472);
			this.pnlInsertText.Name = "pnlInsertText";
			this.pnlInsertText.Size = new Size(260, 55);
			this.pnlInsertText.TabIndex = 28;
			this.pnlInsertText.Visible = false;
			this.pnlInsertText.Paint += new PaintEventHandler(this.pnlInsertText_Paint);
			// 
			// pbxEnter
			// 
			this.pbxEnter.Image = ((Image)(resIncallTextChat.icon_enter));
			this.pbxEnter.Location = new Point(235, 21);
			this.pbxEnter.Name = "pbxEnter";
			this.pbxEnter.Size = new Size(14, 18);
			this.pbxEnter.TabIndex = 1;
			this.pbxEnter.TabStop = false;
			this.pbxEnter.Click += new EventHandler(this.pbxEnter_Click);
			// 
			// txtInsertText
			// 
			this.txtInsertText.BackColor = Color.FromArgb(25, 110, 149);
			this.txtInsertText.BorderStyle = BorderStyle.None;
			this.txtInsertText.Font = new Font("Segoe UI", 12F);
			this.txtInsertText.ForeColor = Color.White;
			this.txtInsertText.Location = new Point(8, 21);
			this.txtInsertText.Name = "txtInsertText";
			this.txtInsertText.Size = new Size(225, 22);
			this.txtInsertText.TabIndex = 0;
			this.txtInsertText.KeyDown += new KeyEventHandler(this.txtInsertText_KeyDown);
			// 
			// cmsChat
			// 
			this.cmsChat.Font = new Font("Segoe UI", 10F);
			this.cmsChat.Items.AddRange(new ToolStripItem[] {
            this.copyToolStripMenuItem});
			this.cmsChat.Name = "cmsChat";
			this.cmsChat.ShowImageMargin = false;
			this.cmsChat.Size = new Size(86, 28);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new Size(85, 24);
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// torleviaScreenCall
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.BackColor = Color.FromArgb(59, 59, 59);
			this.ClientSize = new Size(949, 602);
			this.Controls.Add(this.pnlInsertText);
			this.Controls.Add(this.flpTextChat);
			this.Controls.Add(this.pnlStats);
			this.Controls.Add(this.pnlRemote);
			this.Controls.Add(this.pnlTitleBar);
			this.Controls.Add(this.pnlVideo);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "torleviaScreenCall";
			this.Text = "Lormetec";
			this.FormClosing += new FormClosingEventHandler(this.torleviaScreenCall_FormClosing);
			this.Shown += new EventHandler(this.torleviaScreenCall_Shown);
			this.VisibleChanged += new EventHandler(this.torleviaScreenCall_VisibleChanged);
			this.MouseDown += new MouseEventHandler(this.torleviaScreenCall_MouseDown);
			this.MouseMove += new MouseEventHandler(this.torleviaScreenCall_MouseMove);
			this.MouseUp += new MouseEventHandler(this.torleviaScreenCall_MouseUp);
			this.pnlTitleBar.ResumeLayout(false);
			((ISupportInitialize)(this.btnMaximize)).EndInit();
			((ISupportInitialize)(this.btnMinimize)).EndInit();
			((ISupportInitialize)(this.btnStats)).EndInit();
			((ISupportInitialize)(this.pbxLogo)).EndInit();
			this.pnlVideo.ResumeLayout(false);
			this.pnlIncalls.ResumeLayout(false);
			this.pnlIncalls.PerformLayout();
			((ISupportInitialize)(this.btnVoiceOn)).EndInit();
			((ISupportInitialize)(this.btnCameraOn)).EndInit();
			((ISupportInitialize)(this.imbTextChat)).EndInit();
			((ISupportInitialize)(this.imbSearch)).EndInit();
			((ISupportInitialize)(this.imbEndCall)).EndInit();
			((ISupportInitialize)(this.imbHangup)).EndInit();
			this.pnlStats.ResumeLayout(false);
			this.pnlStatsRx.ResumeLayout(false);
			this.pnlStatsRx.PerformLayout();
			this.pnlStatsTx.ResumeLayout(false);
			this.pnlStatsTx.PerformLayout();
			this.pnlInsertText.ResumeLayout(false);
			this.pnlInsertText.PerformLayout();
			((ISupportInitialize)(this.pbxEnter)).EndInit();
			this.cmsChat.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
