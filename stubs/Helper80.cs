// Stand-in for the library's Helper80 module, which is not in this repository:
// the text window that the Batch module writes to and reads batch code from.
using System.Windows.Forms;

namespace Peldador.TransApplet80.Helper80
{
    public class Helper80
    {
        private RichTextBox display;

        public Helper80(RichTextBox display1)
        {
            display = display1;
        }

        public void appendText(string s)
        {
            display.AppendText(s);
        }

        public void setText(string s)
        {
            display.Text = s;
        }

        //each line ends in '\n' alone, as the RichTextBox does on Windows
        public string getText()
        {
            return display.Text.Replace("\r\n", "\n").Replace('\r', '\n');
        }

        public RichTextBox getRichTextBox()
        {
            return display;
        }
    }

    public class MessageWindow
    {
        private RichTextBox display;

        public MessageWindow(RichTextBox display1)
        {
            display = display1;
        }

        public void appendText(string s)
        {
            display.AppendText(s);
        }
    }
}
