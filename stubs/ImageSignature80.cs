// Stand-in for the library's ImageSignature80 module, which is not in this repository.
namespace Peldador.TransApplet80.ImageSignature80
{
    public class ImageSignature80
    {
    }
}
