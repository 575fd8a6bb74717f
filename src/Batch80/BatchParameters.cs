/*
 * Declares a class with no members beyond a public parameterless constructor.
 */
namespace Peldador.TransApplet80.Batch80
{
    public class BatchParameters
    {
        public BatchParameters()
        {
        }
    }
}
