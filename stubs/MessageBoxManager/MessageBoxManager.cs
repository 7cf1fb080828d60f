// Stand-in for MessageBoxManager, the third-party class that puts custom captions on the buttons
// of standard message boxes by hooking their creation on Windows. Mono builds MessageBox.Show as a
// managed form, so this one renames the buttons from Application.Idle, which also runs inside the
// message box's modal loop. Native Windows message boxes are left as they are.
using System.Collections.Generic;

namespace System.Windows.Forms
{
    public static class MessageBoxManager
    {
        private const string MessageBoxFormType = "System.Windows.Forms.MessageBox+MessageBoxForm";

        public static string OK = "OK";
        public static string Cancel = "Cancel";
        public static string Retry = "Retry";
        public static string Ignore = "Ignore";
        public static string Abort = "Abort";
        public static string Yes = "Yes";
        public static string No = "No";

        private static readonly List<Form> renamed = new List<Form>();

        public static void Register()
        {
            Application.Idle -= Application_Idle;
            Application.Idle += Application_Idle;
        }

        /// <summary>
        /// Each box is renamed once, so a caption equal to another default text is not renamed again.
        /// </summary>
        private static void Application_Idle(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().FullName != MessageBoxFormType || renamed.Contains(form))
                    continue;

                renamed.Add(form);
                form.FormClosed += delegate { renamed.Remove(form); };
                foreach (Control control in form.Controls)
                {
                    Button button = control as Button;
                    if (button == null)
                        continue;

                    switch (button.Text)
                    {
                        case "OK": button.Text = OK; break;
                        case "Cancel": button.Text = Cancel; break;
                        case "Retry": button.Text = Retry; break;
                        case "Ignore": button.Text = Ignore; break;
                        case "Abort": button.Text = Abort; break;
                        case "Yes": button.Text = Yes; break;
                        case "No": button.Text = No; break;
                    }
                }
            }
        }
    }
}
