// Stand-in for the library's Results_1N80 module, which is not in this repository.
namespace Peldador.TransApplet80.Results_1N80
{
    public class Results_1N
    {
    }
}
