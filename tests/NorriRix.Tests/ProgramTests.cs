/*
 * Runs the application's entry points on their own STA threads and watches them through the shared
 * UI thread, and checks the crash handler and the MAC lookup. Each started thread must end within
 * ten seconds once its window is closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NorriRix.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Windows Forms windows and message boxes need a single-threaded apartment.
        /// </summary>
        static Thread StartSta(Action run)
        {
            Thread thread = new Thread(() => run());
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        [Fact]
        public void MainOnThisHostShowsTheWindows7BoxAndReturnsAfterOk()
        {
            Thread main = StartSta(() => typeof(Program).Assembly.EntryPoint.Invoke(null, null));

            // AnswerMessageBox presses OK, after which Main has to return.
            Assert.Equal("This application is only supported on Windows 7 or higher", Ui.AnswerMessageBox());
            Assert.True(main.Join(10000));
        }

        [Fact]
        public void WindowsHostStartSetsTheCaptionsAndOpensTheLoginWindow()
        {
            Environment.SetEnvironmentVariable("SIPCLIENT_PORT", Ui.FreeUdpPort().ToString());
            Thread host = StartSta(() => Assembly.Load("WindowsHost").EntryPoint.Invoke(null, null));

            Form login = null;
            // Only a visible login window counts, so a hidden one left in OpenForms by earlier
            // tests is not picked up.
            Ui.WaitFor(() => (login = Application.OpenForms.OfType<torleviaLogin>().FirstOrDefault(f => f.Visible)) != null, "the login window");
            // The message box captions come from the English resource texts.
            Assert.Equal(resEN_text.msgboxOK, MessageBoxManager.OK);
            Assert.Equal(resEN_text.msgboxNo, MessageBoxManager.No);
            login.Invoke(new Action(login.Close));
            Assert.True(host.Join(10000));
        }

        [Fact]
        public void UiThreadExceptionSendsACrashReport()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Every web request goes through this listener as proxy; an HTTPS request through a
            // proxy starts with a CONNECT line naming the host, so the destination shows without
            // any TLS.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            ThreadExceptionEventHandler handler = new ThreadExceptionEventHandler(Program.Application_ThreadException);
            Application.ThreadException += handler;
            try
            {
                Form form = Ui.Get(() => new Form());
                // Paint runs on the UI thread, so the throw reaches Application.ThreadException
                // and the handler under test.
                form.Paint += (s, e) => { throw new InvalidOperationException("crash for the report"); };
                Ui.Do(form.Show);

                var accept = listener.AcceptTcpClientAsync();
                Assert.True(accept.Wait(10000), "no crash report was sent");
                using (TcpClient client = accept.Result)
                    Assert.StartsWith("CONNECT rink.hockeyapp.net:443", new StreamReader(client.GetStream()).ReadLine());
            }
            finally
            {
                Application.ThreadException -= handler;
                listener.Stop();
                // Closes only forms of the exact Form type, leaving the application's windows, and
                // clears Errors because Ui's own handler also recorded the exception.
                Ui.Do(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == typeof(Form)).ToList()) f.Close(); });
                lock (Ui.Errors)
                    Ui.Errors.Clear();
            }
        }

        [Fact]
        public void GetMACAddressGivesTheFirstNonEmptyAddress()
        {
            // The first interface address that is not empty, or empty when there is none.
            string expected = NetworkInterface.GetAllNetworkInterfaces().Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault(a => a != "") ?? "";

            Assert.Equal(expected, Program.GetMACAddress());
        }
    }
}
