/*
 * Declares a batch contract: setting and reading an integer execution code, saving or opening by
 * index, loading, and running.
 */
namespace Peldador.TransApplet80.Batch80
{
    public interface I_Batch
    {
        void setExecutionCode(int x);
        int getExecutionCode();
        string[] getExecutionCodeName();
        int[] getExecutionCodeValue();
        bool getExecutionCodeStatus();
        bool save(int i);
        bool open(int i);
        bool load();
        bool run();
        bool loadLite();
    }
}
