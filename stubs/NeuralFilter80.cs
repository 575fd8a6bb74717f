// Stand-in for the library's NeuralFilter80 module, which is not in this repository:
// it keeps its parameter set, whether it is trained, its training data and its shape.
using Peldador.TransApplet80.TransAppletParameters;

namespace Peldador.TransApplet80.NeuralFilter80
{
    public class NeuralFilter
    {
        public TransAppletParametersData parameters;
        private bool trained;
        private int[][] data1, data2;
        private int m, n;
        private int neurons, filterSize;

        public bool isTrained() { return trained; }
        public void setIsTrained(bool b) { trained = b; }
        public int[][] getParameterData1() { return data1; }
        public int[][] getParameterData2() { return data2; }
        public void setParameterData1(int[][] x) { data1 = x; }
        public void setParameterData2(int[][] x) { data2 = x; }
        public void setParameterM(int m1) { m = m1; }
        public void setParameterN(int n1) { n = n1; }

        //the filter size of the parameter set
        public int getNeuralFilter() { return parameters.neuralFilter_Size; }

        //the number of neural units held
        public int getNeurons(int filterSize1) { return n; }

        public void parameterTrain(int neurons1, int filterSize1)
        {
            neurons = neurons1;
            filterSize = filterSize1;
        }
    }
}
