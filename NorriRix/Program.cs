/*
 * Starts the desktop client: Main installs a UI-thread exception handler and refuses to run below
 * Windows 7 (NT 6.1). It then runs a WinSparkle update check and either exits when two or more
 * processes named Lormetec exist, or shows the login form through RunLogin. WinSparkle is cleaned
 * up after the login form's loop ends or on the exit path. Unhandled UI exceptions go to
 * SendDataAsync, which posts the exception text as a URL-encoded form; reports carry a user ID
 * only once ioRegisterNumber has been set.
 */
using System;
using System.Windows.Forms;
using MobileAPI;
using Newtonsoft.Json;
using System.Net;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace NorriRix
{
    static partial class Program
    {
        /// <summary>
        /// Null until assigned elsewhere; while it is null, crash reports leave out the userID
        /// field.
        /// </summary>
        public static string ioRegisterNumber { get; set; }

        /// <summary>
        /// The {0} placeholder takes the app identifier, filled in by string.Format in
        /// SendDataAsync.
        /// </summary>
        private static readonly string HOCKEYUPLOADURL = "https://rink.hockeyapp.net/api/2/apps/{0}/crashes/";

        [DllImport("WinSparkle.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void win_sparkle_init();

        [DllImport("WinSparkle.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void win_sparkle_cleanup();

        /// <summary>
        /// CharSet.Ansi marshals the URL as a narrow char* string.
        /// </summary>
        [DllImport("WinSparkle.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void win_sparkle_set_appcast_url(string url);

        [DllImport("WinSparkle.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void win_sparkle_check_update_with_ui();

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Subscribed before any form is created, so exceptions from the login form onward are
            // reported.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

            // 6.1 is the NT version number of Windows 7; a version such as 6.0, or a non-NT
            // platform, takes the message-box branch.
            Version windows7 = new Version(6, 1, 0, 0);

            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version >= windows7)
            {
                // WinSparkle settings such as the appcast URL must be set before win_sparkle_init.
                win_sparkle_set_appcast_url("https://updates.example/prod/desktop-appcast.xml");
                win_sparkle_init();
                win_sparkle_check_update_with_ui();

                // The count includes this process if it carries that name, so two or more means
                // another instance is running; this one then cleans up WinSparkle and leaves Main
                // without showing a form.
                if (System.Diagnostics.Process.GetProcessesByName("Lormetec").Length >= 2)
                {
                    win_sparkle_cleanup();
                    Application.Exit();
                }

                else
                {
                    RunLogin();
                    // Runs only after RunLogin returns, that is once the login form's message loop
                    // has ended.
                    win_sparkle_cleanup();
                }
            }

            else
            {
                LormetecTheme.MsgBoxLormetec.Show("This application is only supported on Windows 7 or higher", "NorriRix", LormetecTheme.MsgBoxLormetec.Buttons.OK, LormetecTheme.MsgBoxLormetec.Icon.Info, LormetecTheme.MsgBoxLormetec.AnimateStyle.FadeIn);
                Application.Exit();
            }
        }

        /// <summary>
        /// The Windows branch of Main once the update and single-instance checks have passed.
        /// </summary>
        internal static void RunLogin()
        {
            MessageBoxManager.OK = resEN_text.msgboxOK;
            MessageBoxManager.Cancel = resEN_text.msgboxCancel;
            MessageBoxManager.Retry = resEN_text.msgboxRetry;
            MessageBoxManager.Ignore = resEN_text.msgboxIgnore;
            MessageBoxManager.Abort = resEN_text.msgboxAbort;
            MessageBoxManager.Yes = resEN_text.msgboxYes;
            MessageBoxManager.No = resEN_text.msgboxNo;
            MessageBoxManager.Register();

            // Blocks until the login form's message loop ends.
            Application.Run(new torleviaLogin());
        }

        /// <summary>
        /// Sends an exception raised on the UI thread as a crash report, with the registered number
        /// as the user. A failed send stays in the returned task, so the handler itself never
        /// throws.
        /// </summary>
        internal static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            _ = SendDataAsync(e.Exception.ToString(), ioRegisterNumber, null, null);
        }

        /// <summary>
        /// Returns the physical address of the first interface, in enumeration order, whose address
        /// string is non-empty, as hex without separators such as 001122AABBCC; an empty string
        /// leaves MACAddress empty so the next interface is tried, and with none the result is
        /// empty.
        /// </summary>
        public static string GetMACAddress()
        {
            System.Net.NetworkInformation.NetworkInterface[] NetworkInterfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
            String MACAddress = String.Empty;

            foreach (System.Net.NetworkInformation.NetworkInterface nic in NetworkInterfaces)
            {
                if (MACAddress == String.Empty)
                {
                    MACAddress = nic.GetPhysicalAddress().ToString();
                }
            }
            return MACAddress;
        }

        /// <summary>
        /// Builds the form body with raw always present and userID, contact and description only
        /// when non-null; log "boom" with userID "42" gives raw=boom&amp;userID=42.
        /// </summary>
        private static async Task SendDataAsync(string log, string userID, string contact, string description)
        {
            string rawData = "";
            rawData += "raw=" + Uri.EscapeDataString(log);

            if (userID != null)
                rawData += "&userID=" + Uri.EscapeDataString(userID);
            if (contact != null)
                rawData += "&contact=" + Uri.EscapeDataString(contact);
            if (description != null)
                rawData += "&description=" + Uri.EscapeDataString(description);

            var request = System.Net.WebRequest.Create(new Uri(string.Format(HOCKEYUPLOADURL, "YOUR_HOCKEYAPP_APP_ID")));
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";

            // A failure opening the request stream is not caught here and leaves the returned task
            // faulted.
            using (var stream = await request.GetRequestStreamAsync())
            {
                var dataEncoded = Encoding.UTF8.GetBytes(rawData);
                // Every value passes through EscapeDataString, so the body is ASCII and
                // rawData.Length equals the UTF-8 byte count.
                stream.Write(dataEncoded, 0, rawData.Length);
                stream.Flush();
            }

            try
            {
                // The response is only awaited and disposed; a WebException, which also covers
                // HTTP error statuses, is swallowed.
                using (var response = await request.GetResponseAsync())
                { }
            }
            catch (System.Net.WebException)
            {
            }
        }
    }
}
