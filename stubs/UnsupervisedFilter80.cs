// Stand-in for the library's UnsupervisedFilter80 module, which is not in this repository:
// it keeps the parameter set that TranaAppletParameters hands it.
using Peldador.TransApplet80.TransAppletParameters;

namespace Peldador.TransApplet80.UnsupervisedFilter80
{
    public class UnsupervisedFilter
    {
        public TransAppletParametersData parameters;
    }
}
