// Stand-in for the library's NeuralNet80 module, which is not in this repository:
// it keeps the parameter set that TranaAppletParameters hands it.
using Peldador.TransApplet80.TransAppletParameters;

namespace Peldador.TransApplet80.NeuralNet80
{
    public class NeuralNet80
    {
        public TransAppletParametersData parameters;
    }
}
