namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Gives each moniker's mapping direction for one entity class, property and content source.
    /// </summary>
    public interface IGetMonikerMappingDirection
    {
        MonikerMappingDirection[] Request(EntityClassId entityClassId, long propDefId, long contentSourceProviderId);
    }
}
