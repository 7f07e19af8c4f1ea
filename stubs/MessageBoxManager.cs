// Stand-in for the third-party MessageBoxManager, which relabels the buttons of message boxes.
// After Register(), each message box that opens shows the captions set in OK, Yes, No and Cancel:
// while the application is idle, the buttons of every open message box are renamed.
namespace MessageBoxManaged
{
    using System;
    using System.Windows.Forms;

    public static class MessageBoxManager
    {
        public static string OK = "OK";
        public static string Yes = "Yes";
        public static string No = "No";
        public static string Cancel = "Cancel";

        public static void Register()
        {
            Application.Idle -= Relabel;
            Application.Idle += Relabel;
        }

        private static void Relabel(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().DeclaringType != typeof(MessageBox))
                {
                    continue;
                }
                foreach (Control control in form.Controls)
                {
                    if (!(control is Button))
                    {
                        continue;
                    }
                    switch (control.Text)
                    {
                        case "OK": control.Text = OK; break;
                        case "Yes": control.Text = Yes; break;
                        case "No": control.Text = No; break;
                        case "Cancel": control.Text = Cancel; break;
                    }
                }
            }
        }
    }
}
