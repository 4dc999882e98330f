using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.Common
{
    /// <summary>
    /// Tells whether a property id is assigned to a category within one entity class.
    /// </summary>
    public interface IGetPropertyCategoryMapping
    {
        bool IsPropertyAssignedToCategory(EntityClassId entityClassId, ICategory category, long propId);
    }
}
