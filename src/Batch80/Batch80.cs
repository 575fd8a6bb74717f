/*
 * Batch80 is the batch entry point that implements I_Batch and gathers the processing modules the
 * caller hands in, plus its own Helper80 and Input80 bound to one RichTextBox. Each constructor
 * stores the modules, builds a BatchLayer that receives this object, gives it the parameter set
 * and then calls createArrays on its abmta. Most public methods forward to that layer, and
 * failures are caught and logged through Helper80 rather than thrown. The data file paths start
 * under a data subfolder of the startup folder, and setFilePath can move them to another existing
 * folder.
 */
using System;
using System.IO;
using Peldador.TransApplet80.Helper80;
using Peldador.TransApplet80.Input80;
using Peldador.TransApplet80.ImageSignature80;
using Peldador.TransApplet80.Results_1N80;
using Peldador.TransApplet80.ImagePreProcessing80;
using Peldador.TransApplet80.ImageProcessing80;
using Peldador.TransApplet80.ReductionFilter80;
using Peldador.TransApplet80.ImageSignatureFilter80;
using Peldador.TransApplet80.UnsupervisedFilter80;
using Peldador.TransApplet80.BioFilter80;
using Peldador.TransApplet80.NeuralFilter80;
using Peldador.TransApplet80.NeuralNet80;
using Peldador.TransApplet80.NeuralNetTwo80;
using Peldador.TransApplet80.NeuralFilterSorted80;
using Peldador.TransApplet80.TransAppletParameters;
using Peldador.TransApplet80.BatchRun;
using System.Windows.Forms;

namespace Peldador.TransApplet80.Batch80
{
    /// <summary>
    /// Facade over BatchLayer; keeps module references public so the layer and its helpers can
    /// reach them through this object.
    /// </summary>
    public class Batch80 : I_Batch
    {
        //External modules
        public Peldador.TransApplet80.Helper80.Helper80 h70;
        /// <summary>
        /// Created by the constructor from the display box, not passed in like the modules below
        /// it.
        /// </summary>
        public Peldador.TransApplet80.Input80.Input80 input;
        /// <summary>
        /// From here down, the references are the caller's objects, stored as given, so the batch
        /// shares state with whoever else holds them.
        /// </summary>
        public Peldador.TransApplet80.ImageSignature80.ImageSignature80 imageSignature;
        public Peldador.TransApplet80.Results_1N80.Results_1N results_1N;
        public Peldador.TransApplet80.ImagePreProcessing80.ImagePreProcessing80 ipp70;
        public Peldador.TransApplet80.ImageProcessing80.ImageProcessing80 ip70;
        public Peldador.TransApplet80.ReductionFilter80.ReductionFilter80 rd70;
        public Peldador.TransApplet80.ImageSignatureFilter80.ImageSignatureFilter sf70;
        public Peldador.TransApplet80.UnsupervisedFilter80.UnsupervisedFilter us70;
        public Peldador.TransApplet80.BioFilter80.BioFilter bf70;
        public Peldador.TransApplet80.NeuralFilter80.NeuralFilter nf70;
        public Peldador.TransApplet80.NeuralNet80.NeuralNet80 nn70;
        public Peldador.TransApplet80.NeuralNetTwo80.NeuralNetTwo80 nn70_2;
        /// <summary>
        /// Set only by the second constructor; with the first constructor it stays null.
        /// </summary>
        public Peldador.TransApplet80.NeuralFilterSorted80.NeuralFilterSorted nfsorted80;


        //The toolbox
        internal BatchLayer abmblayer;
        
        /// <summary>
        /// Returns the layer itself, so callers can reach the helpers hanging off it.
        /// </summary>
        public BatchLayer getMylayer() { return abmblayer; }

        //The public Dir with data
        public string softwareDir = Application.StartupPath + "\\data\\";
        /// <summary>
        /// Startup folder without a trailing separator; setFilePath leaves it unchanged.
        /// </summary>
        public string softwareDir1 = Application.StartupPath;//the save folder for exe

        //The public Files with data
        public string a1File = Application.StartupPath + "\\data\\a1.txt";
        /// <summary>
        /// These defaults follow softwareDir at construction time; setFilePath rebuilds all seven
        /// when the folder changes.
        /// </summary>
        public string a2File = Application.StartupPath + "\\data\\a2.txt";
        public string a3File = Application.StartupPath + "\\data\\a3.txt";
        public string a4File = Application.StartupPath + "\\data\\a4.txt";
        public string a5File = Application.StartupPath + "\\data\\a5.txt";
        public string b1File = Application.StartupPath + "\\data\\b1.txt";
        public string c1File = Application.StartupPath + "\\data\\c1.txt";

        /// <summary>
        /// Constructor without a NeuralFilterSorted module; apart from that it runs the same
        /// sequence as the second one.
        /// </summary>
        public Batch80(RichTextBox display3a, 
            Peldador.TransApplet80.ImageSignature80.ImageSignature80 imageSignaturea,
            Peldador.TransApplet80.Results_1N80.Results_1N results_1Na,
            Peldador.TransApplet80.ImagePreProcessing80.ImagePreProcessing80 ipp70a,
            Peldador.TransApplet80.ImageProcessing80.ImageProcessing80 ip70a,
            Peldador.TransApplet80.ReductionFilter80.ReductionFilter80 rd70a,
            Peldador.TransApplet80.ImageSignatureFilter80.ImageSignatureFilter sf70a,
            Peldador.TransApplet80.UnsupervisedFilter80.UnsupervisedFilter us70a,
            Peldador.TransApplet80.BioFilter80.BioFilter bf70a,
            Peldador.TransApplet80.NeuralFilter80.NeuralFilter nf70a,
            Peldador.TransApplet80.NeuralNet80.NeuralNet80 nn70a,

            TranaAppletParameters tranAppletPara1)
        {
            // Helper80 is assigned before anything else that can throw, so the catch block's
            // appendText has a sink for later failures.
            try
            {
                //data
                h70 = new Peldador.TransApplet80.Helper80.Helper80(display3a);
                input = new Peldador.TransApplet80.Input80.Input80(display3a);
                imageSignature = imageSignaturea;
                results_1N = results_1Na;
                ipp70 = ipp70a;
                ip70 = ip70a;
                rd70 = rd70a;
                sf70 = sf70a;
                us70 = us70a;
                bf70 = bf70a;
                nf70 = nf70a;
                nn70 = nn70a;

                //toolbox
                abmblayer = new BatchLayer(this);

                //parameters
                abmblayer.tranAppletPara = tranAppletPara1;

                //assembly
                abmblayer.abmta.createArrays();
            }
            catch (Exception e)
            {
                // The exception is logged, not rethrown, so construction still returns and
                // abmblayer may be null; save and save2011 test for that.
                appendText(e.ToString() + "\n");
            }
        }

        /// <summary>
        /// Same steps as the first constructor, plus storing the sorted neural filter module.
        /// </summary>
        public Batch80(RichTextBox display3a,
            Peldador.TransApplet80.ImageSignature80.ImageSignature80 imageSignaturea,
            Peldador.TransApplet80.Results_1N80.Results_1N results_1Na,
            Peldador.TransApplet80.ImagePreProcessing80.ImagePreProcessing80 ipp70a,
            Peldador.TransApplet80.ImageProcessing80.ImageProcessing80 ip70a,
            Peldador.TransApplet80.ReductionFilter80.ReductionFilter80 rd70a,
            Peldador.TransApplet80.ImageSignatureFilter80.ImageSignatureFilter sf70a,
            Peldador.TransApplet80.UnsupervisedFilter80.UnsupervisedFilter us70a,
            Peldador.TransApplet80.BioFilter80.BioFilter bf70a,
            Peldador.TransApplet80.NeuralFilter80.NeuralFilter nf70a,
            Peldador.TransApplet80.NeuralFilterSorted80.NeuralFilterSorted nfsorted80a,
            Peldador.TransApplet80.NeuralNet80.NeuralNet80 nn70a,

            TranaAppletParameters tranAppletPara1)
        {
            // The layer is built after all module fields are set because it is given this object,
            // and createArrays runs only once the layer and its parameters are in place.
            try
            {
                //data
                h70 = new Peldador.TransApplet80.Helper80.Helper80(display3a);
                input = new Peldador.TransApplet80.Input80.Input80(display3a);
                imageSignature = imageSignaturea;
                results_1N = results_1Na;
                ipp70 = ipp70a;
                ip70 = ip70a;
                rd70 = rd70a;
                sf70 = sf70a;
                us70 = us70a;
                bf70 = bf70a;
                nf70 = nf70a;
                nfsorted80 = nfsorted80a;
                nn70 = nn70a;

                //toolbox
                abmblayer = new BatchLayer(this);

                //parameters
                abmblayer.tranAppletPara = tranAppletPara1;

                //assembly
                abmblayer.abmta.createArrays();
            }
            catch (Exception e)
            {
                appendText(e.ToString() + "\n");
            }
        }

        /// <summary>
        /// Writes parameter set i through the layer; a missing layer or any exception becomes false
        /// with a logged message.
        /// </summary>
        public bool save(int i)
        {
            if (null == abmblayer) 
            {
                appendText("Internal Error!\n");
                return false;
            }
            try
            {
                return abmblayer.save(i);
            }
            catch (Exception e)
            {
                appendText(e.ToString() + "\n");
                return false;
            }
        }
        
        /// <summary>
        /// Same guard and exception handling as save, but calls the layer's shorter save2011
        /// sequence.
        /// </summary>
        public bool save2011(int i)
        {
            if (null == abmblayer)
            {
                appendText("Internal Error!\n");
                return false;
            }
            try
            {
                return abmblayer.save2011(i);
            }
            catch (Exception e)
            {
                appendText(e.ToString() + "\n");
                return false;
            }
        }
        
        /// <summary>
        /// Constant result; no status is actually consulted.
        /// </summary>
        public bool getExecutionCodeStatus()
        {
            return true;
        }

        /// <summary>
        /// Loads parameter set i; unlike save there is no null check, and an exception is both
        /// logged and shown in a message box before returning false.
        /// </summary>
        public bool open(int i)
        {
            try
            {
                return abmblayer.open(i);
            }
            catch (Exception e)
            {
                appendText(e.ToString() + "\n");
                MessageBox.Show(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Full load, including the sliding window steps in the layer.
        /// </summary>
        public bool load()
        {
            return abmblayer.load();
        }

        /// <summary>
        /// Load without the sliding window steps.
        /// </summary>
        public bool loadLite()
        {
            return abmblayer.loadLite();
        }

        /// <summary>
        /// Loads and then executes the batch; the layer records success in the parameters'
        /// batchStatus.
        /// </summary>
        public bool run()
        {
            return abmblayer.run();
        }

        public TranaAppletParameters getParameter()
        {
            return abmblayer.tranAppletPara;
        }

        /// <summary>
        /// Examples are just stored parameter sets, so example x is open(x).
        /// </summary>
        public bool example(int x)
        {
            return open(x);
        }

        /// <summary>
        /// The layer ignores x unless it appears in the execution code value list.
        /// </summary>
        public void setExecutionCode(int x)
        {
            abmblayer.setExecutionCode(x);
        }

        public int getExecutionCode()
        {
            return abmblayer.tranAppletPara.executionCode;
        }

        /// <summary>
        /// Returns false and keeps every path unchanged when the trimmed folder does not exist;
        /// otherwise a trailing backslash is added, so "C:\work" becomes "C:\work\", and the seven
        /// file paths are rebuilt from it.
        /// </summary>
        public bool setFilePath(string s)
        {
            string aFile = s.Trim();
            if (!Directory.Exists(aFile)) return false;

            softwareDir = aFile;
            if (!softwareDir.EndsWith("\\")) softwareDir += '\\';

            //The public Files with data
            a1File = softwareDir + "\\a1.txt";
            a2File = softwareDir + "\\a2.txt";
            a3File = softwareDir + "\\a3.txt";
            a4File = softwareDir + "\\a4.txt";
            a5File = softwareDir + "\\a5.txt";
            b1File = softwareDir + "\\b1.txt";
            c1File = softwareDir + "\\c1.txt";
            appendText("New software data folder is: " + softwareDir + "\n");
            return true;
        }

        public string getFilePath() { return softwareDir; }
        /// <summary>
        /// Returns the array held by abmta itself, so changes the caller makes to it are seen by
        /// the layer.
        /// </summary>
        public string[] getExecutionCodeName() { return abmblayer.abmta.executionCodeName; }
        
        /// <summary>
        /// The same array that setExecutionCode searches when it validates a code.
        /// </summary>
        public int[] getExecutionCodeValue() { return abmblayer.abmta.executionCodeValue; }

        public string getInfomation()
        {
            return "Peldador.TransApplet";
        }

        public string toString()
        {
            return "http://vendor.example";
        }

        /// <summary>
        /// All logging in this class and in the layer ends up in the Helper80 built over the
        /// display box.
        /// </summary>
        public void appendText(string s)
        {
            h70.appendText(s);
        }

        public void setText(string s)
        {
            h70.setText(s);
        }

        /// <summary>
        /// Same as loadLite in the layer.
        /// </summary>
        public bool loadExample()
        {
            return abmblayer.loadExample();
        }
    }
}
