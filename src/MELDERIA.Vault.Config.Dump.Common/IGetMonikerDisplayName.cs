namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Turns a content source id and a moniker into the name shown for it.
    /// </summary>
    public interface IGetMonikerDisplayName
    {
        string Request(long contentSourceId, string moniker);
    }
}
