// Stand-in for the library's MatchingEngineTrainingBF80 module, which is not in this repository:
// the training data of a BioFilter.
namespace Peldador.TransApplet80.MatchingEngineTrainingBF80
{
    public class abmBioLayerBioDataSW
    {
        public int M;
        public int[] radius = new int[0];
        public int[] relativeRadius = new int[0];
        public int[] type = new int[0];
    }

    public class MatchingEngineTrainingBF80
    {
        private abmBioLayerBioDataSW abmbilsw = new abmBioLayerBioDataSW();

        public abmBioLayerBioDataSW getAbmbilsw()
        {
            return abmbilsw;
        }
    }
}
