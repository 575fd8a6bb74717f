// Stand-in for the library's ImageSignatureFilter80 module, which is not in this repository:
// it keeps the parameter set that TranaAppletParameters hands it.
using Peldador.TransApplet80.TransAppletParameters;

namespace Peldador.TransApplet80.ImageSignatureFilter80
{
    public class ImageSignatureFilter
    {
        public TransAppletParametersData parameters;
    }
}
