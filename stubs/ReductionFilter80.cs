// Stand-in for the library's ReductionFilter80 module, which is not in this repository:
// it keeps the parameter set that TranaAppletParameters hands it.
using Peldador.TransApplet80.TransAppletParameters;

namespace Peldador.TransApplet80.ReductionFilter80
{
    public class ReductionFilter80
    {
        public TransAppletParametersData parameters;
    }
}
