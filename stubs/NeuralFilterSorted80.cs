// Stand-in for the library's NeuralFilterSorted80 module, which is not in this repository:
// a NeuralFilter of its own.
namespace Peldador.TransApplet80.NeuralFilterSorted80
{
    public class NeuralFilterSorted : NeuralFilter80.NeuralFilter
    {
    }
}
