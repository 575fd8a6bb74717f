// Stand-in for the library's Input80 module, which is not in this repository.
using System.Windows.Forms;

namespace Peldador.TransApplet80.Input80
{
    public class Input80
    {
        public Input80(RichTextBox display)
        {
        }
    }
}
