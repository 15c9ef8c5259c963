// Stand-in for JR.Utils.GUI.Forms.FlexibleMessageBox (a message box sized to long
// text), which no registry here serves: hands on to the framework's MessageBox.
using System.Windows.Forms;

namespace JR.Utils.GUI.Forms
{
    public static class FlexibleMessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }
    }
}
