// Stand-in for the library's BatchRun module (the matching engine), which is not in this repository:
// it runs no matching, it only names the run that a listed execution code asks for.
namespace Peldador.TransApplet80.BatchRun
{
    public class BatchRun
    {
        private Batch80.Batch80 a;

        public BatchRun(Batch80.Batch80 a1)
        {
            a = a1;
        }

        public bool run(int executionCode)
        {
            int[] code = a.getExecutionCodeValue();
            for (int i = 0; i < code.Length; i++)
            {
                if (code[i] == executionCode)
                {
                    a.appendText(a.getExecutionCodeName()[i] + ": key image " + a.getParameter().keyImage_absolutePath
                        + ", search source " + a.getParameter().searchSource_Name + "\n");
                    return true;
                }
            }
            a.appendText("Execution code " + executionCode + " is not listed!\n");
            return false;
        }
    }
}
