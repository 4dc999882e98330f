namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// How a property maps to a content source, as shown on the sheet.
    /// </summary>
    public enum MappingDirection
    {
        None,
        Outgoing,
        Incoming,
        Bidirectional
    }
}
