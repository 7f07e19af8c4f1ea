// Stand-in for the third-party CenteredMessageboxDemo.MsgBox, a message box centred on its owner.
// It shows a plain message box owned by the active window and returns the user's answer.
namespace CenteredMessageboxDemo
{
    using System.Windows.Forms;

    public static class MsgBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(Form.ActiveForm, text, caption, buttons, icon);
        }
    }
}
