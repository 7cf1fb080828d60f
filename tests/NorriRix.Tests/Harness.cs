using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NorriRix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NorriRix.Tests
{
    /// <summary>
    /// One UI thread with a message loop for the windows under test. Exceptions raised on it are
    /// kept in Errors.
    /// </summary>
    static class Ui
    {
        public static readonly List<Exception> Errors = new List<Exception>();
        static Control pump;

        /// <summary>Started on first use, not from a static constructor, which the thread would wait on.</summary>
        static Control Pump
        {
            get
            {
                lock (Errors)
                {
                    if (pump == null)
                    {
                        ManualResetEvent ready = new ManualResetEvent(false);
                        Thread thread = new Thread(() =>
                        {
                            Application.ThreadException += (s, e) => { lock (Errors) Errors.Add(e.Exception); };
                            Control control = new Control();
                            control.CreateControl();
                            pump = control;
                            ready.Set();
                            // Program.Main's Application.Exit ends this loop too, so it starts again.
                            while (true)
                                Application.Run();
                        });
                        thread.SetApartmentState(ApartmentState.STA);
                        thread.IsBackground = true;
                        thread.Start();
                        ready.WaitOne();
                    }
                    return pump;
                }
            }
        }

        public static T Get<T>(Func<T> f) { return (T)Pump.Invoke(f); }

        public static void Do(Action a) { Pump.Invoke(a); }

        /// <summary>For actions that open a modal box: returns at once.</summary>
        public static void Post(Action a) { Pump.BeginInvoke(a); }

        public static void WaitFor(Func<bool> condition, string what, int ms = 8000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!Get(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(50);
            }
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Runs a form's private handler on the UI thread, as its control's event would.</summary>
        public static void Handler(object o, string name, EventArgs e = null)
        {
            Do(() => o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, e ?? EventArgs.Empty }));
        }

        public static void Click(object o, string button)
        {
            Do(() => Field<IButtonControl>(o, button).PerformClick());
        }

        /// <summary>The open MsgBoxLormetec's text, after pressing its OK.</summary>
        public static string AnswerMessageBox()
        {
            Form box = null;
            WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "MsgBoxLormetec")) != null, "the message box");
            string text = Get(() => box.Controls["lblText"].Text);
            box.Invoke(new Action(() => ((Button)box.Controls["btnOK"]).PerformClick()));
            return text;
        }

        public static int FreeUdpPort()
        {
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)udp.Client.LocalEndPoint).Port;
        }
    }

    /// <summary>The far end of a call: plain text lines to and from the engine's UDP port.</summary>
    class FarEnd : IDisposable
    {
        readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        readonly IPEndPoint engine;

        public FarEnd(int port)
        {
            engine = new IPEndPoint(IPAddress.Loopback, port);
            udp.Client.ReceiveTimeout = 8000;
        }

        public void Send(string line)
        {
            byte[] data = Encoding.UTF8.GetBytes(line);
            udp.Send(data, data.Length, engine);
        }

        /// <summary>The next line from the engine that starts with the given word.</summary>
        public string Expect(string word)
        {
            IPEndPoint from = null;
            while (true)
            {
                string line = Encoding.UTF8.GetString(udp.Receive(ref from));
                if (line.StartsWith(word))
                    return line;
            }
        }

        public void Dispose() { udp.Close(); }
    }

    /// <summary>
    /// A logged-in user: the login window, the main window it opens and a far end that has spoken
    /// first, so the engine's lines reach it. Dispose logs out.
    /// </summary>
    class Session : IDisposable
    {
        static readonly List<torleviaLogin> logins = new List<torleviaLogin>();
        public torleviaLogin Login;
        public torleviaDesktop Desktop;
        public torleviaScreenCall Call;
        public torleviaNotification Popup;
        public FarEnd Far;
        public int Port = Ui.FreeUdpPort();

        public Session(string number = "4165550000")
        {
            Environment.SetEnvironmentVariable("SIPCLIENT_PORT", Port.ToString());
            Login = ShowLogin(number, "secret");
            logins.Add(Login);
            Ui.Click(Login, "btnLogin");
            Desktop = torleviaDesktop.Instance();
            Call = Ui.Field<torleviaScreenCall>(Desktop, "screenCall");
            Popup = Ui.Field<torleviaNotification>(Desktop, "notification");
            Far = new FarEnd(Port);
            Far.Send("hello");
            Ui.WaitFor(() => SIPControlEvents.Instance().m_Events.Count == 0, "the engine's events");
            Thread.Sleep(100);
        }

        /// <summary>A login window, shown with its two fields filled.</summary>
        public static torleviaLogin ShowLogin(string number, string password)
        {
            return Ui.Get(() =>
            {
                torleviaLogin login = new torleviaLogin();
                login.Show();
                Ui.Field<TextBox>(login, "txtNumber").Text = number;
                Ui.Field<TextBox>(login, "txtPassword").Text = password;
                return login;
            });
        }

        /// <summary>Places a call to the number and lets the far end answer with the user agent.</summary>
        public void Answered(string number, string userAgent)
        {
            Ui.Do(() => Ui.Field<TextBox>(Desktop, "txtNumber").Text = number);
            Ui.Click(Desktop, "btnCall");
            Far.Expect("CALL");
            Far.Send("answer " + userAgent);
            Ui.WaitFor(() => Ui.Field<Label>(Call, "lblTimeCall").Visible, "the call timer");
        }

        public void Dispose()
        {
            if (!Desktop.IsDisposed)
                Ui.Handler(Desktop, "logoutToolStripMenuItem_Click");
            else
                Ui.Field<SIPClient.wpSIPClient>(Login, "_sip").wpUnregister();
            Ui.Do(() => { if (!Login.IsDisposed) Login.Close(); });
            Far.Dispose();
        }
    }
}
