namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Gives the server, user and vault names, and a product name that, as the tests check,
    /// includes the edition and version.
    /// </summary>
    public interface IGetVaultInformation
    {
        string GetProductName();
        string ServerName { get; }
        string UserName { get; }
        string Vault { get; }
    }
}
