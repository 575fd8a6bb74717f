// Stand-in for the library's ImagePreProcessing80 module, which is not in this repository:
// it keeps the parameter set that TranaAppletParameters hands it.
using Peldador.TransApplet80.TransAppletParameters;

namespace Peldador.TransApplet80.ImagePreProcessing80
{
    public class ImagePreProcessing80
    {
        public TransAppletParametersData parameters;
    }
}
