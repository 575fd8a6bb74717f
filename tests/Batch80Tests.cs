/*
 * Tests Batch80's slot files and parameter loading. Each test instance copies the data folder
 * found beside the test binary into a new temp folder, builds a Batch80 on it and deletes the
 * folder on dispose. The display text box carries data both ways: example and open put parameter
 * text into it, a test may edit that text, and load or loadLite parse it into para and the
 * filters. Status messages are then read back from the same box. The filter and parameter fields
 * are kept so that a test can inspect what load wrote into them.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Peldador.TransApplet80.Batch80;
using Peldador.TransApplet80.BioFilter80;
using Peldador.TransApplet80.NeuralFilter80;
using Peldador.TransApplet80.NeuralFilterSorted80;
using Peldador.TransApplet80.ImagePreProcessing80;
using Peldador.TransApplet80.TransAppletParameters;
using Xunit;

// Each test builds a Batch80 as the example does, on a fresh copy of the shipped data folder.
public class Batch80Tests : IDisposable
{
    /// <summary>
    /// A new random folder for each test instance, so tests that write slot files never share data.
    /// </summary>
    private string dir;
    /// <summary>
    /// Used both as Batch80's input text and as its message log; create replaces it, so a box
    /// captured before a later create no longer reaches that Batch80.
    /// </summary>
    private RichTextBox display;
    private BioFilter bf;
    private NeuralFilter nf;
    private NeuralFilterSorted nfs;
    private ImagePreProcessing80 ipp;
    /// <summary>
    /// The same object is given to Batch80, so a test sets fields here before save and reads them
    /// here after load.
    /// </summary>
    private TranaAppletParameters para;
    private Batch80 batch;

    public Batch80Tests()
    {
        dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        foreach (string f in Directory.GetFiles(data, "*", SearchOption.AllDirectories))
        {
            string to = dir + f.Substring(data.Length);
            // Subfolders such as example do not exist yet in the temp folder, so each one is
            // created before its files are copied.
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(f, to);
        }
        // Built only after the copy, because create asserts that setFilePath succeeds, and
        // SetFilePathTakesOnlyAFolderThatExists shows that it fails for a folder that does not
        // exist.
        batch = create();
    }

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Makes new filters and a new para on every call and stores them in the fields, so a second
    /// call drops any trained state held in memory.
    /// </summary>
    private Batch80 create()
    {
        display = new RichTextBox();
        bf = new BioFilter();
        nf = new NeuralFilter();
        nfs = new NeuralFilterSorted();
        ipp = new ImagePreProcessing80();
        para = new TranaAppletParameters();
        Batch80 b = new Batch80(display,
            new Peldador.TransApplet80.ImageSignature80.ImageSignature80(),
            new Peldador.TransApplet80.Results_1N80.Results_1N(),
            ipp,
            new Peldador.TransApplet80.ImageProcessing80.ImageProcessing80(),
            new Peldador.TransApplet80.ReductionFilter80.ReductionFilter80(),
            new Peldador.TransApplet80.ImageSignatureFilter80.ImageSignatureFilter(),
            new Peldador.TransApplet80.UnsupervisedFilter80.UnsupervisedFilter(),
            bf, nf, nfs,
            new Peldador.TransApplet80.NeuralNet80.NeuralNet80(),
            para);
        Assert.True(b.setFilePath(dir));
        return b;
    }

    private string read(string file)
    {
        return File.ReadAllText(Path.Combine(dir, file));
    }

    // the example set, with each pair of strings replaced, loaded
    private bool loadExampleWith(params string[] change)
    {
        // Takes strings in pairs, old then new, so change needs an even count. Each pair is
        // applied to the whole display text in turn before load parses it.
        Assert.True(batch.example(100));
        for (int i = 0; i < change.Length; i += 2)
            display.Text = display.Text.Replace(change[i], change[i + 1]);
        return batch.load();
    }

    [Fact]
    public void SaveWritesTheParametersAndFilters()
    {
        para.executionCode = 2001;
        para.imageProcessing_R2 = 200;
        // a1.txt is the working template; save copies it to tp80_<slot>.txt.
        File.WriteAllText(Path.Combine(dir, "a1.txt"), "template");

        Assert.True(batch.save(1));
        string code = read("abm80_1.txt");
        Assert.StartsWith("[Header]\r\nexecutionCode=2001\r\n[Input]\r\n", code);
        Assert.Contains("\r\nimageProcessing_R2=200\r\n", code);
        Assert.EndsWith("\r\nAdditional_StringParameter19=0\r\n\r\nEnd\r\n", code);
        // An untrained BioFilter writes False, then 0, then empty lines, and an untrained
        // NeuralFilter writes only False.
        Assert.Equal("False\r\n0\r\n\r\n\r\n\r\n", read("bf80_1.txt"));
        Assert.Equal("False\r\n", read("nf80_1.txt"));
        Assert.Equal("template", read("tp80_1.txt"));

        // save2011 writes the same code file and template as save, but leaves the BioFilter file
        // empty.
        Assert.True(batch.save2011(2));
        Assert.Equal(code, read("abm80_2.txt"));
        Assert.Equal("template", read("tp80_2.txt"));
        Assert.Equal("", read("bf80_2.txt"));
    }

    [Fact]
    public void OpenShowsASlotOrTheExampleSetAndTakesItsTemplate()
    {
        // open shows abm80_<slot>.txt on the display and copies tp80_<slot>.txt over a1.txt.
        File.WriteAllText(Path.Combine(dir, "abm80_3.txt"), "[Header]\r\nexecutionCode=3001\r\n");
        File.WriteAllText(Path.Combine(dir, "tp80_3.txt"), "template 3");
        Assert.True(batch.open(3));
        Assert.StartsWith("[Header]", display.Text);
        Assert.Contains("executionCode=3001", display.Text);
        Assert.Equal("template 3", read("a1.txt"));

        // example takes its template from the example subfolder as tp70_<n>.txt.
        File.WriteAllText(Path.Combine(dir, "example", "tp70_100.txt"), "template 100");
        Assert.True(batch.example(100));
        Assert.Contains("executionCode=1001", display.Text);
        Assert.Contains("Additional_StringParameter19=0", display.Text);
        Assert.Equal("template 100", read("a1.txt"));
    }

    [Fact]
    public void LoadAppliesTheBatchCodeAndLoadLiteLeavesTheFiltersData()
    {
        Assert.True(batch.example(100));
        // loadLite parses the edited text into para, hands that same object to
        // ImagePreProcessing80 and replaces the display with a single message, without reporting
        // any filter loads.
        display.Text = display.Text.Replace("executionCode=1001", "executionCode=3001");
        Assert.True(batch.loadLite());
        Assert.Equal(3001, para.executionCode);
        Assert.Same(para, ipp.parameters);
        Assert.Equal("Parameters loaded!\n", display.Text);

        Assert.True(batch.example(100));
        Assert.True(batch.loadExample());
        Assert.Equal(1001, batch.getExecutionCode());

        Assert.True(batch.example(100));
        // Cutting the text at End shows that load still succeeds without the End marker.
        display.Text = display.Text.Remove(display.Text.IndexOf("End"));
        Assert.True(batch.load());
        Assert.Contains("bioFilter loaded!", display.Text);
        Assert.Contains("Neural Filter loaded!", display.Text);
    }

    [Fact]
    public void LoadWorksWithTheConstructorWithoutANeuralFilterSorted()
    {
        // Every module except the two filters and para is null, and load still succeeds.
        Batch80 b = new Batch80(display, null, null, null, null, null, null, null, bf, nf, null, para);
        Assert.True(b.setFilePath(dir));
        Assert.True(b.example(100));
        Assert.True(b.load());
    }

    [Fact]
    public void RunSetsTheBatchStatus()
    {
        Assert.True(batch.example(100));
        Assert.True(batch.run());
        Assert.Equal(1, para.batchStatus);
        Assert.Contains("Unsupervised Matching 1:N", display.Text);

        // With the code text cleared, run fails, puts batchStatus back to 0 and asks for a batch
        // code.
        display.Text = "";
        Assert.False(batch.run());
        Assert.Equal(0, para.batchStatus);
        Assert.Contains("Please enter batch code", display.Text);
    }

    [Fact]
    public void ExecutionCodeIsOneOfTheListedCodes()
    {
        // There are 15 listed codes; 1500 is not among them, so setExecutionCode keeps the earlier
        // 4002.
        Assert.Equal(15, batch.getExecutionCodeValue().Length);
        Assert.Equal(15, batch.getExecutionCodeName().Length);
        Assert.Equal(4002, batch.getExecutionCodeValue()[14]);
        Assert.Equal("NeuralNet Matching N:N", batch.getExecutionCodeName()[14]);

        batch.setExecutionCode(4002);
        Assert.Equal(4002, batch.getExecutionCode());
        batch.setExecutionCode(1500);
        Assert.Equal(4002, batch.getExecutionCode());
    }

    [Fact]
    public void SetFilePathTakesOnlyAFolderThatExists()
    {
        // getFilePath returns the folder with a trailing backslash added.
        Assert.Equal(dir + "\\", batch.getFilePath());
        Assert.Contains("New software data folder is: " + dir, display.Text);

        Assert.False(batch.setFilePath(Path.Combine(dir, "none")));
        Assert.Equal(dir + "\\", batch.getFilePath());
    }

    [Fact]
    public void SaveOpenLoadBringsBackTheParametersAndTrainingData()
    {
        // Reflection gives every public field a value: ints get k % 47 and strings get k followed
        // by v. The lines after it then put a few fields back to values load accepts, since load
        // checks ranges, and imageProcessing_R3=3, for example, is rejected.
        FieldInfo[] fields = typeof(TransAppletParametersData).GetFields();
        for (int k = 0; k < fields.Length; k++)
        {
            if (fields[k].FieldType == typeof(int)) fields[k].SetValue(para, k % 47);
            else fields[k].SetValue(para, k + "v");
        }
        para.executionCode = 2002;
        para.imageProcessing_R3 = 1; para.imageProcessing_G3 = 2; para.imageProcessing_B3 = 0;
        para.neuralFilter_FilterParameter13 = 1;
        para.batchStatus = 0;
        bf.setParameterM(4);
        bf.setParameterRadius(new int[] { 5, 6, 0, 0 });
        bf.setParameterRelativeRadius(new int[] { 7, 8, 0, 0 });
        bf.setParameterType(new int[] { 1, 2, 0, 0 });
        bf.setIsTrained(true);
        int[][] data1 = { new int[] { 1, 2, 3 }, new int[] { 4, 5, 6 } };
        int[][] data2 = { new int[] { 7, 8, 9 }, new int[] { 10, 11, 12 } };
        nf.setParameterData1(data1);
        nf.setParameterData2(data2);
        nf.setIsTrained(true);
        // Refers to the old para; create below replaces the field, so the loop compares the saved
        // object with the one that load filled.
        TranaAppletParameters saved = para;
        Assert.True(batch.save(4));

        // New filters start untrained, so any trained data seen after load must have come from the
        // slot-4 files.
        batch = create();
        Assert.True(batch.open(4));
        Assert.True(batch.load());
        foreach (FieldInfo f in fields)
            Assert.True(Equals(f.GetValue(saved), f.GetValue(para)), f.Name);
        Assert.True(bf.isTrained());
        Assert.Equal(4, bf.getBT().getAbmbilsw().M);
        Assert.Equal(new int[] { 5, 6, 0, 0 }, bf.getBT().getAbmbilsw().radius);
        Assert.Equal(new int[] { 7, 8, 0, 0 }, bf.getBT().getAbmbilsw().relativeRadius);
        Assert.Equal(new int[] { 1, 2, 0, 0 }, bf.getBT().getAbmbilsw().type);
        Assert.True(nf.isTrained());
        Assert.Equal(data1, nf.getParameterData1());
        Assert.Equal(data2, nf.getParameterData2());
        // The sorted filter receives the same data1 and trained flag that were saved from the
        // NeuralFilter.
        Assert.Equal(data1, nfs.getParameterData1());
        Assert.True(nfs.isTrained());
    }

    [Fact]
    public void LoadRefusesAPromptThatDoesNotMatch()
    {
        // Renaming a key makes load fail and report the key it expected.
        Assert.False(loadExampleWith("searchSource_Name=", "searchSourceName="));
        Assert.Contains("Expecting searchSource_Name", display.Text);
    }

    /// <summary>
    /// Each row replaces one value in the example text and expects load to fail with the given
    /// message.
    /// </summary>
    [Theory]
    [InlineData("executionCode=1001", "executionCode=999", "Header: executionCode is out of range!")]
    [InlineData("imageProcessing_R3=0", "imageProcessing_R3=3", "Image Processing Filter: 7th filter is out of range!")]
    [InlineData("imageProcessing_R3=0", "imageProcessing_R3=x", "Enter an integer, not x")]
    public void LoadRefusesAValueOutOfItsRange(string from, string to, string message)
    {
        Assert.False(loadExampleWith(from, to));
        Assert.Contains(message, display.Text);
    }

    /// <summary>
    /// The example area fits inside 0 to 99: with x 60 a length of 50 runs past 99 and is refused,
    /// a length of 10 fits, and x 101 is refused as a single parameter.
    /// </summary>
    [Theory]
    [InlineData(60, 0, 50, 0, false, "lookAt area is outside [0,0; 99,99]!")]
    [InlineData(60, 60, 10, 10, true, "Parameters loaded!")]
    [InlineData(101, 0, 0, 0, false, "Reduction Filter: 5th parameter is out of range!")]
    public void LoadChecksTheReductionLookAtArea(int x, int y, int xLength, int yLength, bool loaded, string message)
    {
        Assert.Equal(loaded, loadExampleWith("reduction_LookAtX=0", "reduction_LookAtX=" + x,
            "reduction_LookAtY=0", "reduction_LookAtY=" + y,
            "reduction_LookAtXLength=0", "reduction_LookAtXLength=" + xLength,
            "reduction_LookAtYLength=0", "reduction_LookAtYLength=" + yLength));
        Assert.Contains(message, display.Text);
    }

    [Fact]
    public void SaveAndOpenRefuseAMissingSlotFile()
    {
        // With the slot file deleted, both save and open of that slot fail, so save only writes to
        // a slot whose code file exists.
        File.Delete(Path.Combine(dir, "abm80_5.txt"));
        Assert.False(batch.save(5));
        Assert.Contains("Cannot find file", display.Text);
        Assert.False(batch.open(5));
        Assert.Contains("Open parameter files fail: 5!", display.Text);
    }

    [Fact]
    public void OpenFileAndNotesReportAFileThatCannotBeOpened()
    {
        string none = Path.Combine(dir, "none.txt");
        display.Text = "";
        // A missing file is reported on the display as a failure; no exception reaches the test.
        batch.getMylayer().Com_openFile(none);
        Assert.Contains("Open file fails!", display.Text);

        display.Text = "";
        batch.getMylayer().Com_notes(none);
        Assert.Contains("Open file fails!", display.Text);
    }
}
