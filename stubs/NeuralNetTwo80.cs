// Stand-in for the library's NeuralNetTwo80 module, which is not in this repository.
namespace Peldador.TransApplet80.NeuralNetTwo80
{
    public class NeuralNetTwo80
    {
    }
}
