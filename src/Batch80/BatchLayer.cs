/*
 * BatchLayer coordinates a batch job by chaining helper objects it creates and hands itself to:
 * abmta supplies value arrays with matching min and max arrays, abmbf reads and writes the stored
 * records, abmbc and abmbl prepare the batch data, BatchLayerDataCheck validates values against
 * their bounds, and batchRun executes. Every step returns a bool, and each sequence stops at the
 * first false without undoing earlier steps. load runs check, setBatchData, checkData and
 * setCurrentParameters, then applies the sliding window strings that open read earlier; run calls
 * load before executing and records the outcome in the parameters' batchStatus.
 */
using System;
using System.Windows.Forms;
using Peldador.TransApplet80.BatchRun;
using Peldador.TransApplet80.TransAppletParameters;
using Peldador.TransApplet80.BioFilter80;

namespace Peldador.TransApplet80.Batch80
{
    /// <summary>
    /// Numeric codes grouped by thousands per filter family, with the low digits telling the
    /// matching modes apart; they are instance fields, so a Constant object is needed to read them.
    /// </summary>
    public class Constant
    {
        internal int Unsupervised_Matching1N = 1001;
        internal int Unsupervised_MatchingNN = 1002;
        internal int Unsupervised_MatchingNM2 = 1003;

        internal int BioFilter_Matching1N = 2001;
        internal int BioFilter_MatchingNN = 2002;
        internal int BioFilter_MatchingNM2 = 2003;
        internal int BioFilter_MatchingNM3 = 2004;
        internal int BioFilter_MatchingNM4 = 2005;

        internal int NeuralFilter_Matching1N = 3001;
        internal int NeuralFilter_MatchingNN = 3002;
        internal int NeuralFilter_MatchingNM2 = 3003;
        internal int NeuralFilter_MatchingNM3 = 3004;
        internal int NeuralFilter_MatchingNM4 = 3005;

        internal int NeuralNet_Matching1N = 4001;
        internal int NeuralNet_MatchingNN = 4002;
    }

    /// <summary>
    /// The toolbox
    /// </summary>
    public class BatchLayer : BatchLayerLow
    {
        /// <summary>
        /// Created first in the constructor, before the helpers, so it exists even if a helper
        /// constructor throws.
        /// </summary>
        internal Constant cst;

        /// <summary>
        /// The base class receives the Batch80 first; the helpers are then built with this layer
        /// and can call back into it.
        /// </summary>
        public BatchLayer(Batch80 a1)
            : base(a1)
        {
            cst = new Constant();
            //toolbox
            try
            {
                // If one of these constructors throws, the catch logs it and the helpers after it
                // are left unassigned.
                abmta = new abmBatchSave(this);
                abmbf = new BatchLayerOpen(this);
                abmbc = new BatchLayerCompiler(this);
                abmbl = new BatchLayerLoad(this);
                batchRun = new BatchRun.BatchRun(a);
                abmbdc = new BatchLayerDataCheck(this);
                abmbsw = new BatchLayerSW(this);
                // The bio file helper writes to the same RichTextBox as the rest of the batch,
                // taken from the Batch80's Helper80.
                abmbilFile = new abmBioLayerBioFile(a1.h70.getRichTextBox());
            }
            catch (Exception e)
            {
                appendText(e.ToString() + "\n");
            }
        }

        /// <summary>
        /// Linear search of the allowed values; a match anywhere sets the code, and no match leaves
        /// the old code in place without a message. With values {1001, 2001}, x = 2001 is stored
        /// and x = 5 is dropped.
        /// </summary>
        public void setExecutionCode(int x)
        {
            bool b = false;
            for (int i = 0; i < a.getExecutionCodeValue().Length; i++)
            {
                if (a.getExecutionCodeValue()[i] == x)
                {
                    b = true;
                }
            }

            if (b) tranAppletPara.executionCode = x;
        }

        internal bool save(int i)
        {
            bool b = false;
            // printData runs first; if it fails, none of the record writes below are attempted.
            b = abmta.printData();
            if (!b) return false;


            // The four record writes for set i run in this fixed order and stop at the first
            // failure, leaving earlier ones done.
            b = abmbf.Com_recSave(i);
            if (!b) return false;
            b = abmbf.Com_recSaveTemplate(i);
            if (!b) return false;
            b = abmbf.Com_recSaveSW(i);
            if (!b) return false;
            b = abmbf.Com_recSaveASW(i);
            if (!b) return false;


            return b;
        }

        /// <summary>
        /// Same as save without the SW and ASW steps, so only printData, the record and the
        /// template are handled.
        /// </summary>
        internal bool save2011(int i)
        {
            bool b = false;
            b = abmta.printData();
            if (!b) return false;


            b = abmbf.Com_recSave(i);
            if (!b) return false;
            b = abmbf.Com_recSaveTemplate(i);
            if (!b) return false;


            return b;
        }


        /// <summary>
        /// Reads set i in order record, SW, ASW and then the A1 step, logging which stage failed;
        /// later stages are skipped after a failure.
        /// </summary>
        internal bool open(int i)
        {
            bool b = abmbf.Com_recLoad(i);
            if (!b)
            {
                appendText("Open parameter files fail: " + i + "!\n");
                return false;
            }
            b = abmbf.Com_recLoadSW(i);
            if (!b)
            {
                appendText("Open BioFilter parameter files fail: " + i + "!\n");
                return false;
            }
            // The SW text is logged only when canPrint is set.
            if (canPrint) appendText(abmbf.sw);
            b = abmbf.Com_recLoadASW(i);
            if (!b)
            {
                appendText("Open NeuralFilter parameter files fail: " + i + "!\n");
                return false;
            }
            // Substring(0, 5) needs asw to have at least five characters, otherwise it throws;
            // Batch80.open catches that and reports it.
            if (canPrint) appendText(abmbf.asw.Substring(0, 5));
            b = abmbf.Com_recSaveA1(i);
            if (!b)
            {
                appendText("Open Template files fail!\n");
                return false;
            }
            return true;
        }

        /// <summary>
        /// batchStatus is 0 both when load fails, in which case batchRun is never called, and when
        /// the run itself returns false.
        /// </summary>
        internal bool run()
        {
            bool b = false;
            if (load())
            {
                b = batchRun.run(tranAppletPara.executionCode);
            }
            if (b)
            {
                tranAppletPara.batchStatus = 1;
            }
            else
            {
                tranAppletPara.batchStatus = 0;
            }
            return b;
        }

        /// <summary>
        /// The order matters: data must be set before checkData can validate it, and parameters are
        /// applied only after validation passes.
        /// </summary>
        internal bool load()
        {
            bool b = abmbc.check();
            if (!b) return false;
            b = abmbl.setBatchData();
            if (!b) return false;
            b = abmbdc.checkData();
            if (!b) return false;

            b = setCurrentParameters();
            if (!b) return false;
            // Replaces the display text, so the check messages logged just before are cleared once
            // loading succeeds.
            setText("Parameters loaded!\n");

            // When swStatus is false, b keeps the true from setCurrentParameters, so the test
            // below passes and the ASW step still runs.
            if (abmbf.swStatus) b = abmbl.setSliddingWindow(abmbf.sw);
            if (!b) return false;

            // Same pattern for the advanced window: skipped when aswStatus is false, with b left
            // true.
            if (abmbf.aswStatus) b = abmbl.setAdvSliddingWindow(abmbf.asw);
            if (!b) return false;

            return true;
        }

        /// <summary>
        /// Examples load without the sliding window steps.
        /// </summary>
        internal bool loadExample()
        {
            return loadLite();
        }

        /// <summary>
        /// Same first four steps as load, but stops before applying the SW and ASW strings.
        /// </summary>
        internal bool loadLite()
        {
            bool b = abmbc.check();
            if (!b) return false;
            b = abmbl.setBatchData();
            if (!b) return false;
            b = abmbdc.checkData();
            if (!b) return false;

            b = setCurrentParameters();
            if (!b) return false;
            setText("Parameters loaded!\n");
            return true;
        }

        public void parameters(int i)
        {
        }

        /// <summary>
        /// Writes the current execution code to the log.
        /// </summary>
        public void parameter1(int i)
        {
            appendText("Execution Code = " + tranAppletPara.executionCode + "\n");
        }

    }

    /// <summary>
    /// Validates the value arrays held by abmta against their min and max arrays; each check logs
    /// the first out-of-range index and returns false, or logs an OK line.
    /// </summary>
    internal class BatchLayerDataCheck
    {
        private BatchLayer abmb;
        public BatchLayerDataCheck(BatchLayer abmb1)
        {
            abmb = abmb1;
        }

        /// <summary>
        /// Starts at index 1, so element 0 is never checked; the min and max arrays must be at
        /// least as long as the value array or indexing throws.
        /// </summary>
        private bool checkHeader()
        {
            for (int i = 1; i < abmb.abmta.headerValue.Length; i++)
            {
                if ((abmb.abmta.headerValue[i] < abmb.abmta.headerValueMin[i]) ||
                    (abmb.abmta.headerValue[i] > abmb.abmta.headerValueMax[i]))
                {
                    appendText("Header: executionCode is out of range!\n");
                    return false;
                }
            }

            appendText("Header OK!\n");
            return true;
        }

        private bool checkDataInput()
        {
            //input 1st value
            for (int i = 1; i < abmb.abmta.inputValue.Length; i++)
            {
            }

            appendText("Input Parameters OK!\n");
            return true;
        }

        /// <summary>
        /// Same bounds check from index 1; its failure message names the image processing filter.
        /// </summary>
        private bool checkDataImagePreProcessing()
        {
            //input 2: image preProcess
            for (int i = 1; i < abmb.abmta.imagePreProcValue.Length; i++)
            {
                if ((abmb.abmta.imagePreProcValue[i] < abmb.abmta.imagePreProcValueMin[i]) ||
                    (abmb.abmta.imagePreProcValue[i] > abmb.abmta.imagePreProcValueMax[i]))
                {
                    appendText("Image Processing Filter: " + i + "th filter is out of range!\n");
                    return false;
                }
            }

            appendText("Image PreProcessing Filters OK!\n");
            return true;
        }

        private bool checkDataImageProcessing()
        {
            //input 3: image process
            for (int i = 1; i < abmb.abmta.imageProcValue.Length; i++)
            {
                if ((abmb.abmta.imageProcValue[i] < abmb.abmta.imageProcValueMin[i]) ||
                    (abmb.abmta.imageProcValue[i] > abmb.abmta.imageProcValueMax[i]))
                {
                    appendText("Image Processing Filter: " + i + "th filter is out of range!\n");
                    return false;
                }
            }

            appendText("Image Processing Filters OK!\n");
            return true;
        }

        /// <summary>
        /// Bounds are checked first, then indexes 5 to 8 are read directly, so reductionValue needs
        /// at least nine entries.
        /// </summary>
        private bool checkReduction()
        {
            //input 4: reduction
            int i;
            for (i = 1; i < abmb.abmta.reductionValue.Length; i++)
            {
                if ((abmb.abmta.reductionValue[i] < abmb.abmta.reductionValueMin[i]) ||
                    (abmb.abmta.reductionValue[i] > abmb.abmta.reductionValueMax[i]))
                {
                    appendText("Reduction Filter: " + i + "th parameter is out of range!\n");
                    return false;
                }
            }

            //input 5: include exclude
            if ((abmb.abmta.reductionValue[5] == 0) &&
                (abmb.abmta.reductionValue[6] == 0) &&
                (abmb.abmta.reductionValue[7] == 0) &&
                (abmb.abmta.reductionValue[8] == 0))
            {
                appendText("Reduction Filter OK!\n");
                return true;
            }

            // Example: 10, 20, 80, 70 at indexes 5 to 8 gives 10 + 80 = 90 and 20 + 70 = 90, both
            // within 100, so it passes; 30 with 80 gives 110 and fails.
            bool b1 = (abmb.abmta.reductionValue[5] >= 0) && (abmb.abmta.reductionValue[5] + abmb.abmta.reductionValue[7] <= 100) &&
                      (abmb.abmta.reductionValue[7] >= 0) && abmb.abmta.reductionValue[6] + abmb.abmta.reductionValue[8] <= 100;
            if (!b1)
            {
                appendText("Reduction Filter: lookAt area is outside [0,0; 99,99]!\n");
                return false;
            }

            appendText("Reduction Filter OK!\n");
            return true;
        }

        /// <summary>
        /// Same pattern from index 1 for the signature values.
        /// </summary>
        private bool checkSignature()
        {
            //input 7: signature
            for (int i = 1; i < abmb.abmta.signatureValue.Length; i++)
            {
                if ((abmb.abmta.signatureValue[i] < abmb.abmta.signatureValueMin[i]) ||
                    (abmb.abmta.signatureValue[i] > abmb.abmta.signatureValueMax[i]))
                {
                    appendText("Reduction Filter: " + i + "th parameter is out of range!\n");
                    return false;
                }
            }

            appendText("Signature Filter OK!\n");
            return true;
        }

        /// <summary>
        /// Same pattern from index 1 for the unsupervised values.
        /// </summary>
        private bool checkUnsupervised()
        {
            //input 10: unsupervised
            for (int i = 1; i < abmb.abmta.unsupervisedValue.Length; i++)
            {
                if ((abmb.abmta.unsupervisedValue[i] < abmb.abmta.unsupervisedValueMin[i]) ||
                    (abmb.abmta.unsupervisedValue[i] > abmb.abmta.unsupervisedValueMax[i]))
                {
                    appendText("Unsupervised Filter: " + i + "th parameter is out of range!\n");
                    return false;
                }
            }

            appendText("unsupervised Filter OK!\n");
            return true;
        }

        /// <summary>
        /// Unlike the other checks, both loops here start at index 0; the neural filter values are
        /// checked only after every bio filter value passes.
        /// </summary>
        private bool checkBioFilter()
        {
            //input BioFiltering: bioFilter
            for (int i = 0; i < abmb.abmta.bioFilterValue.Length; i++)
            {
                if ((abmb.abmta.bioFilterValue[i] < abmb.abmta.bioFilterValueMin[i]) ||
                    (abmb.abmta.bioFilterValue[i] > abmb.abmta.bioFilterValueMax[i]))
                {
                    appendText("bioFilter: " + i + "th parameter is out of range!\n");
                    return false;
                }
            }

            appendText("bioFilter Filter OK!\n");

            //input BioFiltering: neuralFilter
            for (int i = 0; i < abmb.abmta.neuralFilterValue.Length; i++)
            {
                if ((abmb.abmta.neuralFilterValue[i] < abmb.abmta.neuralFilterValueMin[i]) ||
                    (abmb.abmta.neuralFilterValue[i] > abmb.abmta.neuralFilterValueMax[i]))
                {
                    appendText("neuralFilter: " + i + "th parameter is out of range!\n");
                    return false;
                }
            }

            appendText("neuralFilter Filter OK!\n");
            return true;
        }

        /// <summary>
        /// On failure it logs the bad value and its range, e.g. 12 with [0,10], so the user can see
        /// what to change.
        /// </summary>
        private bool checkNeuralNetFilter()
        {
            //input BioFiltering: neuralNet
            for (int i = 1; i < abmb.abmta.neuralNetValue.Length; i++)
            {
                if ((abmb.abmta.neuralNetValue[i] < abmb.abmta.neuralNetValueMin[i]) ||
                    (abmb.abmta.neuralNetValue[i] > abmb.abmta.neuralNetValueMax[i]))
                {
                    appendText("neuralNet Filter: " + i + "th parameter is out of range!\n" + "You value is: " + abmb.abmta.neuralNetValue[i] + "\n");
                    appendText("The range is [" + abmb.abmta.neuralNetValueMin[i] + "," + abmb.abmta.neuralNetValueMax[i] + "]\n");
                    return false;
                }
            }

            appendText("neuralNet Filter Filter OK!\n");
            return true;
        }

        /// <summary>
        /// Same reporting as the neural net check, applied from index 1 to the smallSegment values.
        /// </summary>
        private bool checkSmallsegment()
        {
            //input BioFiltering: smallSegment
            for (int i = 1; i < abmb.abmta.smallSegmentValue.Length; i++)
            {
                if ((abmb.abmta.smallSegmentValue[i] < abmb.abmta.smallSegmentValueMin[i]) ||
                    (abmb.abmta.smallSegmentValue[i] > abmb.abmta.smallSegmentValueMax[i]))
                {
                    appendText("smallSegment Filter: " + i + "th parameter is out of range!\n" + "You value is: " + abmb.abmta.smallSegmentValue[i] + "\n");
                    appendText("The range is [" + abmb.abmta.smallSegmentValueMin[i] + "," + abmb.abmta.smallSegmentValueMax[i] + "]\n");
                    return false;
                }
            }

            appendText("smallSegment Filter Filter OK!\n");
            return true;
        }
        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure; since each passing
        /// check logs its own OK line, the log shows how far validation got.
        /// </summary>
        internal bool checkData()
        {
            bool b = checkHeader();
            if (!b) return false;
            b = checkDataImagePreProcessing();
            if (!b) return false;
            b = checkDataImageProcessing();
            if (!b) return false;
            b = checkReduction();
            if (!b) return false;
            b = checkSignature();
            if (!b) return false;
            b = checkUnsupervised();
            if (!b) return false;
            b = checkBioFilter();
            if (!b) return false;
            b = checkNeuralNetFilter();
            if (!b) return false;
            b = checkSmallsegment();
            if (!b) return false;

            return true;
        }

        /// <summary>
        /// Messages go through the owning BatchLayer, so they reach the same display as the rest of
        /// the batch.
        /// </summary>
        private void appendText(string s)
        {
            abmb.appendText(s);
        }
    }
}
