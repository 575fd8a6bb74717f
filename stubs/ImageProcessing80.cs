// Stand-in for the library's ImageProcessing80 module, which is not in this repository:
// it keeps the parameter set that TranaAppletParameters hands it.
using Peldador.TransApplet80.TransAppletParameters;

namespace Peldador.TransApplet80.ImageProcessing80
{
    public class ImageProcessing80
    {
        public TransAppletParametersData parameters;
    }
}
