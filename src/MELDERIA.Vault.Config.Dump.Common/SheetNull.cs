namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Stands in for a sheet that the server's edition does not support; it writes nothing.
    /// </summary>
    public class SheetNull : ISheet
    {
        public void Execute(IContext context)
        {
        }

        public string Description => string.Empty;
    }
}
