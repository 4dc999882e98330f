namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Supplies the output file name in one call, with no arguments.
    /// </summary>
    public interface IGetOutputFilename
    {
        string Request();
    }
}
