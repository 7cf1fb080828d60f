/*
 * Drives the program end to end through its own windows. Each test opens a Session, which logs in
 * with a number. It then acts on controls and handlers by their field or method names and checks
 * two things: the window state and the command lines that s.Far.Expect returns, such as CALL,
 * HANGUP, MUTE or INFO. Lines written with s.Far.Send stand for the far end's side of a call.
 * Tests that read console output swap in a synchronized StringWriter and put the original back in
 * finally. The hang-up test routes web requests to an in-memory WebApiServer so it can inspect the
 * recorded call.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using LormetecTheme;
using Newtonsoft.Json.Linq;
using WebApi;
using Xunit;

namespace NorriRix.Tests
{
    /// <summary>
    /// Most tests wrap a Session in using, so the program is shut down even when an assertion
    /// fails; the log-out test is the one exception.
    /// </summary>
    public class CallTests
    {
        /// <summary>
        /// Runs the same login attempt twice with different inputs, and both attempts must fail
        /// without leaving the login window.
        /// </summary>
        [Fact]
        public void LoginFailuresGiveTheirMessageAndTheWindowStays()
        {
            // Shows a fresh login window for the fixed number and the given password, then clicks
            // its login button. It expects exactly the given message-box text, checks the window
            // is still visible and closes it, so the next attempt starts from a new window.
            Action<string, string> fails = (password, message) =>
            {
                torleviaLogin login = Session.ShowLogin("4165550000", password);
                Ui.Post(() => ((IButtonControl)Ui.Field<ImageButton_Lormetec>(login, "btnLogin")).PerformClick());

                Assert.Equal(message, Ui.AnswerMessageBox());
                Assert.True(Ui.Get(() => login.Visible));
                Ui.Do(login.Close);
            };
            // An empty password is expected to produce the incorrect-number-or-password text
            // rather than any connection error.
            fails("", resEN_text.textIncorrectOrPassword);
            // The UdpClient binds port 0 on loopback, so the system picks a free port and the
            // client keeps it occupied until the using block ends.
            using (UdpClient busy = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // Pointing SIPCLIENT_PORT at that already-bound port makes the second attempt,
                // with a non-empty password, fail with the SIP connection error instead.
                Environment.SetEnvironmentVariable("SIPCLIENT_PORT", ((IPEndPoint)busy.Client.LocalEndPoint).Port.ToString());
                fails("secret", resMessages.msg_error_sipconnection);
            }
        }

        /// <summary>
        /// Checks the successful path: number normalization, the window switch, the status text and
        /// the registration states written to the console.
        /// </summary>
        [Fact]
        public void LoginRegistersAndOpensTheMainWindow()
        {
            StringWriter console = new StringWriter();
            TextWriter original = Console.Out;
            // Synchronized wraps the writer so console writes coming from several threads do not
            // interleave inside the StringWriter.
            Console.SetOut(TextWriter.Synchronized(console));
            try
            {
                using (Session s = new Session("(416) 555-0000"))
                {
                    // The formatted input "(416) 555-0000" is expected to be stored as the digits
                    // only, 4165550000.
                    Assert.Equal("4165550000", Program.ioRegisterNumber);
                    Assert.True(Ui.Get(() => s.Desktop.Visible && !s.Login.Visible));
                    Assert.Equal(resMessages.msg_callStatus_readytocall, Ui.Get(() => Ui.Field<Label>(s.Desktop, "lblStatus").Text));
                    // Both the Registering and the Registered states must appear in the captured
                    // output.
                    Assert.Contains("CONSOLE: STATE: RvV2oipIdentityRegStateRegistering", console.ToString());
                    Assert.Contains("CONSOLE: STATE: RvV2oipIdentityRegStateRegistered", console.ToString());
                }
            }
            finally
            {
                // Restoring Console.Out keeps later tests from writing into this test's
                // StringWriter.
                Console.SetOut(original);
            }
        }

        /// <summary>
        /// Opens the settings menu first, so the test can also check that placing a call hides it.
        /// </summary>
        [Fact]
        public void PlacedCallShowsTheNumberAndRunsTheTimerWhenAnswered()
        {
            using (Session s = new Session())
            {
                Ui.Handler(s.Desktop, "btnSettings_Click");
                // Dashes in "416-555-1234" are dropped for the engine, so the far end sees CALL
                // 4165551234, while the call window shows the number as (416) 555-1234.
                Ui.Do(() => Ui.Field<TextBox>(s.Desktop, "txtNumber").Text = "416-555-1234");
                Ui.Click(s.Desktop, "btnCall");

                Assert.Equal("CALL 4165551234", s.Far.Expect("CALL"));
                Ui.WaitFor(() => !Ui.Field<ContextMenuStrip>(s.Desktop, "cmsSettings").Visible, "the settings menu to hide");
                Assert.True(Ui.Get(() => s.Call.Visible && !s.Desktop.Visible));
                Assert.Equal("(416) 555-1234", Ui.Get(() => s.Call.ioCallNumber));
                Assert.False(Ui.Get(() => Ui.Field<Label>(s.Call, "lblTimeCall").Visible));
                // The flag uses |=, so a single TextChanged raised while InvokeRequired is true
                // keeps it set. The test thereby proves that every timer update happened on the UI
                // thread.
                bool offUiThread = false;
                Ui.Do(() => Ui.Field<Label>(s.Call, "lblTimeCall").TextChanged += (o, e) => offUiThread |= ((Control)o).InvokeRequired);

                // The timer label stays hidden until the far end answers.
                s.Far.Send("answer Other");
                Ui.WaitFor(() => Ui.Field<Label>(s.Call, "lblTimeCall").Visible, "the call timer");
                Assert.Equal(resMessages.msg_callStatus_incall, Ui.Get(() => Ui.Field<Label>(s.Call, "lblIncall").Text));
                Assert.True(Ui.Get(() => Ui.Field<ImageButton_Lormetec>(s.Call, "btnCameraOn").Visible));
                // For an answer from Other, the program sends an INFO carrying "enable":false.
                Assert.Contains("\"enable\":false", s.Far.Expect("INFO"));
                // Waiting for the text "00:02" shows the timer counts whole seconds after the
                // answer.
                Ui.WaitFor(() => Ui.Field<Label>(s.Call, "lblTimeCall").Text == "00:02", "two seconds on the timer");
                Assert.False(offUiThread);
            }
        }

        /// <summary>
        /// Incoming calls are expected to show the pop-up with the formatted number.
        /// </summary>
        [Fact]
        public void IncomingCallPopsUpAndAnswerShowsTheCallWindow()
        {
            using (Session s = new Session())
            {
                s.Far.Send("call 4165551234 Lormetec");

                Ui.WaitFor(() => s.Popup.Visible, "the pop-up");
                Assert.Equal("(416) 555-1234", Ui.Get(() => Ui.Field<Label>(s.Popup, "lblCallNumber").Text));
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                // The pop-up's right and bottom edges must equal the primary working area's width
                // and height.
                Assert.Equal(new Point(area.Width, area.Height), Ui.Get(() => new Point(s.Popup.Right, s.Popup.Bottom)));

                Ui.Click(s.Popup, "btnAnswer");
                s.Far.Expect("ANSWER");
                Assert.True(Ui.Get(() => s.Call.Visible && !s.Popup.Visible));
                Ui.WaitFor(() => Ui.Field<Label>(s.Call, "lblTimeCall").Visible, "the call timer");
                // Answering from the pop-up marks the call P2P_INCOMING, unlike the P2P_OUTGOING
                // recorded for dialed calls.
                Assert.Equal("P2P_INCOMING", s.Call.ioCallType);
            }
        }

        /// <summary>
        /// A declined call must leave both the pop-up and the call window hidden.
        /// </summary>
        [Fact]
        public void IncomingCallIgnoredIsDeclinedAndTheCloseButtonHidesThePopUp()
        {
            using (Session s = new Session())
            {
                s.Far.Send("call 4165551234");
                Ui.WaitFor(() => s.Popup.Visible, "the pop-up");
                Ui.Click(s.Popup, "btnIgnore");
                s.Far.Expect("DECLINE");
                Assert.False(Ui.Get(() => s.Popup.Visible || s.Call.Visible));

                // A second incoming call reuses the same pop-up.
                s.Far.Send("call 4165551234");
                Ui.WaitFor(() => s.Popup.Visible, "the pop-up");
                // Shown a second time, it still starts the timer that hides it.
                Assert.True(Ui.Get(() => Ui.Field<System.Windows.Forms.Timer>(s.Popup, "timerHide").Enabled));
                // The close button only hides the pop-up; the test expects no command at the far
                // end for it.
                Ui.Click(s.Popup, "btnCloseForm");
                Assert.False(Ui.Get(() => s.Popup.Visible));
            }
        }

        [Fact]
        public void EndButtonRecordsTheCallHangsUpAndReturnsToTheMainWindow()
        {
            // Port 0 lets the listener pick a free port; its Url is read only after Start, once
            // that port is known.
            WebApiServer api = new WebApiServer(0);
            api.Start();
            // With the default proxy set to the stub, the program's web API request goes to this
            // in-memory server whatever host its URL names.
            WebRequest.DefaultWebProxy = new WebProxy(api.Url);
            try
            {
                using (Session s = new Session())
                {
                    s.Answered("4165551234", "Other");
                    Ui.Click(s.Call, "imbEndCall");

                    s.Far.Expect("HANGUP");
                    Assert.True(Ui.Get(() => s.Desktop.Visible && !s.Call.Visible));
                    Assert.False(Ui.Get(() => Ui.Field<Label>(s.Call, "lblTimeCall").Visible));
                    // Assert.Single requires exactly one POST, and that body must hold the
                    // registered number, the remote number and the call type.
                    JObject call = JObject.Parse(Assert.Single(api.Calls));
                    Assert.Equal("4165550000", (string)call["phoneRegister"]);
                    Assert.Equal("4165551234", (string)call["remoteNumber"]);
                    Assert.Equal("P2P_OUTGOING", (string)call["callType"]);

                    // The window's close button hangs up too, even with the web API down.
                    api.Stop();
                    s.Answered("4165551234", "Other");
                    Ui.Click(s.Call, "btnCloseForm");
                    s.Far.Expect("HANGUP");
                    Assert.True(Ui.Get(() => s.Desktop.Visible && !s.Call.Visible));
                }
            }
            finally
            {
                // Stopping in finally ends the accept thread even when an assertion throws.
                api.Stop();
            }
        }

        /// <summary>
        /// A hang-up coming from the far end must bring back the main window and hide the timer
        /// label.
        /// </summary>
        [Fact]
        public void FarEndHangingUpClosesTheCallWindow()
        {
            using (Session s = new Session())
            {
                s.Answered("4165551234", "Other");
                s.Far.Send("hangup");

                Ui.WaitFor(() => s.Desktop.Visible && !s.Call.Visible, "the main window");
                Assert.False(Ui.Get(() => Ui.Field<Label>(s.Call, "lblTimeCall").Visible));
            }
        }

        [Fact]
        public void StatisticsShowTheEnginesFiguresWithTheirTexts()
        {
            using (Session s = new Session())
            {
                s.Answered("4165551234", "Other");
                // The two stats lines carry figures for the transmit and receive directions. The
                // panel must show them as the texts asserted below.
                s.Far.Send("stats tx 0 14 30 512 3 250 7");
                s.Far.Send("stats rx 3 7 25 256 1 100 4");
                Ui.Handler(s.Call, "btnStats_Click");

                // The wait targets one label, because the statistics arrive from the far end
                // asynchronously.
                Ui.WaitFor(() => Ui.Field<Label>(s.Call, "lblCodecRxValue").Text == "G.722", "the statistics");
                Assert.Equal("H.264", Ui.Get(() => Ui.Field<Label>(s.Call, "lblCodecTxValue").Text));
                Assert.Equal("1280x720", Ui.Get(() => Ui.Field<Label>(s.Call, "lblResolutionTxValue").Text));
                Assert.Equal("640x480", Ui.Get(() => Ui.Field<Label>(s.Call, "lblResolutionRxValue").Text));
                // (2.5).ToString() follows the current culture's decimal separator, as the label
                // text is expected to.
                Assert.Equal((2.5).ToString(), Ui.Get(() => Ui.Field<Label>(s.Call, "lblAvgPacketsLossTxValue").Text));
                Assert.Equal("25", Ui.Get(() => Ui.Field<Label>(s.Call, "lblFrameRateRxValue").Text));
                Assert.True(Ui.Get(() => Ui.Field<Panel>(s.Call, "pnlStats").Visible));

                Ui.Click(s.Call, "btnHideStats");
                Assert.False(Ui.Get(() => Ui.Field<Panel>(s.Call, "pnlStats").Visible));
            }
        }

        /// <summary>
        /// Each click toggles the video: the first sends MUTE 1 0 and shows the camera-off image,
        /// and the second sends MUTE 1 1 and shows the camera-on image again.
        /// </summary>
        [Fact]
        public void CameraButtonMutesAndUnmutesTheVideo()
        {
            using (Session s = new Session())
            {
                s.Answered("4165551234", "Other");
                ImageButton_Lormetec camera = Ui.Field<ImageButton_Lormetec>(s.Call, "btnCameraOn");

                Ui.Handler(s.Call, "btnCameraOn_Click");
                Assert.Equal("MUTE 1 0", s.Far.Expect("MUTE"));
                // compareBitmap checks the button's normal image against the resource bitmap.
                Assert.True(Ui.Get(() => torleviaUtils.compareBitmap((Bitmap)camera.ImageNormal, resCallController.header_camera_off)));

                Ui.Handler(s.Call, "btnCameraOn_Click");
                Assert.Equal("MUTE 1 1", s.Far.Expect("MUTE"));
                Assert.True(Ui.Get(() => torleviaUtils.compareBitmap((Bitmap)camera.ImageNormal, resCallController.header_camera_on)));
            }
        }

        [Fact]
        public void VoiceButtonSendsInfoAndTheFarEndsVoiceInfoSetsIt()
        {
            using (Session s = new Session())
            {
                // Answering as Lormetec sends an INFO of its own, which is consumed here so that
                // the next Expect reads the button's INFO.
                s.Answered("4165551234", "Lormetec");
                s.Far.Expect("INFO");

                Ui.Handler(s.Call, "btnVoiceOn_Click");
                Assert.Contains("\"enable\":true", s.Far.Expect("INFO"));
                Assert.True(s.Call.ioMuteAudio);

                // The far end's voice info with enabled false must clear ioMuteAudio and switch
                // the button to its voice-off image.
                s.Far.Send("info {\"event\":\"voice\",\"data\":{\"enabled\":false}}");
                Ui.WaitFor(() => !s.Call.ioMuteAudio, "the voice state");
                Assert.True(Ui.Get(() => torleviaUtils.compareBitmap((Bitmap)Ui.Field<ImageButton_Lormetec>(s.Call, "btnVoiceOn").ImageNormal, resCallController.header_voice_off)));
            }
        }

        [Fact]
        public void ChatOpensAtTheFirstMessageSendsNonBlankTextAndKeepsEventsFlowing()
        {
            using (Session s = new Session())
            {
                // As above, the INFO sent on answering is consumed first.
                s.Answered("4165551234", "Lormetec");
                s.Far.Expect("INFO");
                FlowLayoutPanel chat = Ui.Field<FlowLayoutPanel>(s.Call, "flpTextChat");
                TextBox text = Ui.Field<TextBox>(s.Call, "txtInsertText");
                s.Far.Send("message one");
                Ui.WaitFor(() => chat.Controls.Count == 1, "the first message");
                // The panel's window is made on the UI thread, or it never paints.
                Assert.True(Ui.Get(() => chat.Visible && !chat.InvokeRequired));
                s.Far.Send("message two");
                Ui.WaitFor(() => chat.Controls.Count == 2, "two messages");

                // Waits up to 6000 ms for the call controls to hide, and then checks that messages
                // still arrive afterwards.
                Ui.WaitFor(() => !Ui.Field<Panel>(s.Call, "pnlIncalls").Visible, "the controls to hide", 6000);
                s.Far.Send("message hello back");
                Ui.WaitFor(() => chat.Controls.Count == 3, "a message after the controls hid");
                Label received = Ui.Get(() => (Label)chat.Controls[2]);
                Assert.Equal("hello back", Ui.Get(() => received.Text));
                // labelChat_Click is private, so it is invoked by reflection with a right-button
                // click on the received label. That click must copy the label's text into
                // ioClipboard.
                Ui.Do(() => typeof(torleviaScreenCall).GetMethod("labelChat_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(s.Call, new object[] { received, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) }));
                Assert.Equal("hello back", s.Call.ioClipboard);

                // Whitespace-only text is sent through both paths, Enter and the icon. The count
                // stays at 3, so blank text adds no label and reaches no far end.
                Ui.Do(() => text.Text = "   ");
                Ui.Handler(s.Call, "txtInsertText_KeyDown", new KeyEventArgs(Keys.Return));
                Ui.Handler(s.Call, "pbxEnter_Click");
                Assert.Equal(3, Ui.Get(() => chat.Controls.Count));

                Ui.Do(() => text.Text = "hello by enter");
                Ui.Handler(s.Call, "txtInsertText_KeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal("MESSAGE hello by enter", s.Far.Expect("MESSAGE"));
                Ui.Do(() => text.Text = "hello by icon");
                Ui.Handler(s.Call, "pbxEnter_Click");
                Assert.Equal("MESSAGE hello by icon", s.Far.Expect("MESSAGE"));
                // After a send the input box is emptied.
                Assert.Equal("", Ui.Get(() => text.Text));

                // The chat button toggles the panel, and here it hides it.
                Ui.Handler(s.Call, "imbTextChat_Click");
                Assert.False(Ui.Get(() => chat.Visible));

                // Ending the call and answering again must start the chat empty, so the next
                // message makes the count 1 rather than 4.
                Ui.Handler(s.Call, "imbEndCall_Click");
                s.Answered("4165551234", "Lormetec");
                s.Far.Send("message again");
                Ui.WaitFor(() => chat.Controls.Count == 1, "a message in the second call");
                s.Far.Send("hangup");
                Ui.WaitFor(() => s.Desktop.Visible && !s.Call.Visible, "the main window after the far end hangs up");
            }
        }

        [Fact]
        public void CallControlsShowVoiceAndChatOnlyForLormetecAndHideAfterThreeSeconds()
        {
            using (Session s = new Session())
            {
                // "Lormetec Support" gets the voice and chat buttons. The lower-case "lormetec"
                // below does not, so the test expects a case-sensitive match.
                s.Answered("4165551234", "Lormetec Support");
                Ui.WaitFor(() => !Ui.Field<Panel>(s.Call, "pnlIncalls").Visible, "the controls to hide", 6000);
                // A click on the video brings the hidden controls back, and they hide again within
                // the same 6000 ms wait.
                Ui.Handler(s.Call, "pnlVideo_Click");
                Assert.True(Ui.Get(() => Ui.Field<Panel>(s.Call, "pnlIncalls").Visible && Ui.Field<ImageButton_Lormetec>(s.Call, "btnVoiceOn").Visible && Ui.Field<ImageButton_Lormetec>(s.Call, "imbTextChat").Visible));
                Ui.WaitFor(() => !Ui.Field<Panel>(s.Call, "pnlIncalls").Visible, "the controls to hide", 6000);

                Ui.Handler(s.Call, "imbEndCall_Click");
                s.Answered("4165551234", "lormetec");
                // Moving the mouse over the video shows the end-call button, while voice and chat
                // stay hidden for this name.
                Ui.Handler(s.Call, "pnlVideo_MouseEnter");
                Assert.True(Ui.Get(() => Ui.Field<ImageButton_Lormetec>(s.Call, "imbEndCall").Visible));
                Assert.False(Ui.Get(() => Ui.Field<ImageButton_Lormetec>(s.Call, "btnVoiceOn").Visible || Ui.Field<ImageButton_Lormetec>(s.Call, "imbTextChat").Visible));
            }
        }

        [Fact]
        public void MinimisedCallWindowComesBackFromItsTrayIcon()
        {
            using (Session s = new Session())
            {
                s.Answered("4165551234", "Other");
                // Hiding the call window must show its own tray icon, and the main window's icon
                // must not be visible at the same time.
                Ui.Do(s.Call.Hide);
                Assert.True(Ui.Get(() => Ui.Field<NotifyIcon>(s.Call, "notifyLormetec").Visible && !Ui.Field<NotifyIcon>(s.Desktop, "notifyIcon").Visible));

                // Clicking the tray icon must show the window again in the Normal state.
                Ui.Handler(s.Call, "notifyLormetec_Click");
                Assert.True(Ui.Get(() => s.Call.Visible));
                Assert.Equal(FormWindowState.Normal, Ui.Get(() => s.Call.WindowState));
            }
        }

        /// <summary>
        /// Closing the call window disposes both the main and the login window; the wait polls
        /// until IsDisposed is true for both.
        /// </summary>
        [Fact]
        public void ClosingTheCallWindowEndsTheProgram()
        {
            using (Session s = new Session())
            {
                s.Answered("4165551234", "Other");
                Ui.Do(s.Call.Close);

                Ui.WaitFor(() => s.Desktop.IsDisposed && s.Login.IsDisposed, "the program to end");
            }
        }

        [Fact]
        public void EngineNotificationsAndResolutionChangesAreHandedOn()
        {
            StringWriter console = new StringWriter();
            TextWriter original = Console.Out;
            Console.SetOut(TextWriter.Synchronized(console));
            try
            {
                using (Session s = new Session())
                {
                    s.Answered("4165551234", "Other");
                    // The notification's fields, 12, 2 and 1, and then the three texts split at
                    // '|', are each written on their own "-->" line in that order.
                    s.Far.Send("notify 12 2 1 Low bandwidth|Close other programs|Rx 128 kbps");
                    // The resolution line is expected back in the log as SIPClient < resolution
                    // with the same four figures.
                    s.Far.Send("resolution 1 1 1280 0");
                    Ui.WaitFor(() => console.ToString().Contains("-->Rx 128 kbps") && console.ToString().Contains("SIPClient < resolution"), "the notification");
                    Assert.Contains("-->12\n-->2\n-->1\n-->Low bandwidth\n-->Close other programs\n", console.ToString());
                    Assert.Contains("SIPClient < resolution 1 1 1280 0", console.ToString());
                    // Waits until the shared instance's event queue is empty before checking that
                    // none of the handling recorded an error.
                    Ui.WaitFor(() => SIPControlEvents.Instance().m_Events.Count == 0, "the engine's events");
                    lock (Ui.Errors)
                        Assert.Empty(Ui.Errors);

                    // A handler held up on a busy UI thread keeps the next event waiting.
                    Ui.Post(() => Thread.Sleep(500));
                    // These events are raised while the UI thread sleeps for 500 ms. The IndexOf
                    // comparison below proves they are replayed in the order raised.
                    SIPControlEvents.Instance().ReceivedMESSAGE("held up");
                    SIPControlEvents.Instance().CAlogs("after it");
                    Ui.WaitFor(() => console.ToString().Contains("MESSAGE : held up") && console.ToString().Contains("after it"), "both events");
                    Assert.True(console.ToString().IndexOf("MESSAGE : held up") < console.ToString().IndexOf("after it"));
                }
            }
            finally
            {
                Console.SetOut(original);
            }
        }

        /// <summary>
        /// Raises events from several threads into one queue and checks that none of them is lost.
        /// </summary>
        [Fact]
        public void EngineEventsFromSeveralThreadsAreAllReplayed()
        {
            StringWriter console = new StringWriter();
            TextWriter original = Console.Out;
            Console.SetOut(TextWriter.Synchronized(console));
            try
            {
                // A separate SIPControlEvents instance is used here, so its queue holds only this
                // test's events and none from the shared instance.
                SIPControlEvents events = new SIPControlEvents();
                // Each lambda from Select captures its own t, so the six threads tag their lines
                // from 0 to 5; with 25 events each, that makes 150 lines in all.
                Thread[] engineThreads = Enumerable.Range(0, 6).Select(t => new Thread(() =>
                {
                    for (int i = 0; i < 25; i++)
                        events.CAlogs("replayed " + t + "-" + i);
                })).ToArray();
                Array.ForEach(engineThreads, t => t.Start());
                Array.ForEach(engineThreads, t => t.Join());

                // The wait allows up to 15000 ms for the queue to drain.
                Ui.WaitFor(() => events.m_Events.Count == 0, "the events", 15000);
                // The 200 ms sleep gives the last events time to reach the console after the count
                // reads zero.
                Thread.Sleep(200);
                Assert.Equal(150, console.ToString().Split('\n').Count(line => line.StartsWith("replayed ")));
            }
            finally
            {
                Console.SetOut(original);
            }
        }

        [Fact]
        public void LogOutUnregistersClosesTheCallWindowAndGoesBackToLogin()
        {
            // The session is not in a using block here, and Dispose runs only after the assertions
            // on the disposed windows.
            Session s = new Session();
            s.Answered("4165551234", "Other");
            Ui.Handler(s.Desktop, "btnSettings_Click");
            // The first item of the settings menu is clicked as log out.
            Ui.Do(() => Ui.Field<ContextMenuStrip>(s.Desktop, "cmsSettings").Items[0].PerformClick());

            // Logging out must send UNREGISTER, set isLogout and show the login window again, with
            // the main and call windows disposed.
            s.Far.Expect("UNREGISTER");
            Assert.True(s.Desktop.isLogout);
            Assert.True(Ui.Get(() => s.Login.Visible && s.Desktop.IsDisposed && s.Call.IsDisposed));
            s.Dispose();
        }
    }
}
