// Stand-in for the library's BioFilter80 module, which is not in this repository:
// it keeps its parameter set, whether it is trained, and its training data.
using Peldador.TransApplet80.TransAppletParameters;

namespace Peldador.TransApplet80.BioFilter80
{
    public class BioFilter
    {
        public TransAppletParametersData parameters;
        private bool trained;
        private MatchingEngineTrainingBF80.MatchingEngineTrainingBF80 bt = new MatchingEngineTrainingBF80.MatchingEngineTrainingBF80();

        public bool isTrained() { return trained; }
        public void setIsTrained(bool b) { trained = b; }
        public MatchingEngineTrainingBF80.MatchingEngineTrainingBF80 getBT() { return bt; }
        public void setParameterM(int m) { bt.getAbmbilsw().M = m; }
        public void setParameterRadius(int[] x) { bt.getAbmbilsw().radius = x; }
        public void setParameterRelativeRadius(int[] x) { bt.getAbmbilsw().relativeRadius = x; }
        public void setParameterType(int[] x) { bt.getAbmbilsw().type = x; }
    }
}
