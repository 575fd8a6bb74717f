/*
 * Builds a batch object from a text box, a fixed list of processing components and a parameter
 * object, then opens and runs a chosen set and writes the results to the console. The text box is
 * shared: the batch receives it at construction, and Main reads its text only after run returns.
 */
using System;
using System.Windows.Forms;
using Peldador.TransApplet80.Batch80;
using Peldador.TransApplet80.TransAppletParameters;

// The caller's part: open a parameter set (the example set when none is given), run it,
// and print the text window and the batch status.
class Program
{
    static void Main(string[] args)
    {
        // The first argument must parse as an integer or int.Parse throws before anything runs;
        // extra arguments are ignored, so "7" opens set 7 and no arguments open set 100.
        int set = args.Length > 0 ? int.Parse(args[0]) : 100;
        RichTextBox display = new RichTextBox();
        // The components are passed positionally, so their order here must match the constructor's
        // parameter list.
        Batch80 batch = new Batch80(display,
            new Peldador.TransApplet80.ImageSignature80.ImageSignature80(),
            new Peldador.TransApplet80.Results_1N80.Results_1N(),
            new Peldador.TransApplet80.ImagePreProcessing80.ImagePreProcessing80(),
            new Peldador.TransApplet80.ImageProcessing80.ImageProcessing80(),
            new Peldador.TransApplet80.ReductionFilter80.ReductionFilter80(),
            new Peldador.TransApplet80.ImageSignatureFilter80.ImageSignatureFilter(),
            new Peldador.TransApplet80.UnsupervisedFilter80.UnsupervisedFilter(),
            new Peldador.TransApplet80.BioFilter80.BioFilter(),
            new Peldador.TransApplet80.NeuralFilter80.NeuralFilter(),
            new Peldador.TransApplet80.NeuralFilterSorted80.NeuralFilterSorted(),
            new Peldador.TransApplet80.NeuralNet80.NeuralNet80(),
            new TranaAppletParameters());

        batch.open(set);
        batch.run();
        Console.Write(display.Text);
        Console.WriteLine("batchStatus = " + batch.getParameter().batchStatus);
    }
}
