/*
 * Creates a workbook from a context under the given file name.
 */
namespace MELDERIA.Vault.Config.Dump.Common
{
    public interface IWorkbookFactory
    {
        void CreateWorkbook(IContext context, string filename);
    }
}
