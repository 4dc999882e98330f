namespace MELDERIA.Vault.Config.Dump.Common.DTO
{
    /// <summary>
    /// One category paired with one of the entity classes it applies to.
    /// </summary>
    public class CatInfo
    {
        public CatInfo(Cat cat, string entClassId)
        {
            Cat = cat;
            EntClassId = entClassId;
        }

        public Cat Cat { get; }
        public string EntClassId { get; }
    }
}
