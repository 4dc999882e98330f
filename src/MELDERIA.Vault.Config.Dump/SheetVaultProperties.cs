/*
 * Builds the "Properties" worksheet. It fetches the property definition ids once and uses three
 * injected factories to create six areas, each for a product and an entity class. It then hands
 * those areas and the ids to an AreasForSheetHandler, which writes them to the sheet starting at
 * origin (1, 1).
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    public class SheetVaultProperties : ISheet
    {
        private readonly AreaVaultContentSourcesFactory _areaVaultContentSourcesFactory;
        private readonly AreaVaultPropertiesFactory _areaVaultPropertiesFactory;
        private readonly AreaVaultCategoriesFactory _areaVaultCategoriesFactory;
        private readonly GetPropDefIdsForPropertyDump _getPropDefIdsForPropertyDump;
        private readonly IExcelSheet _sheet;
        

        public SheetVaultProperties(GetPropDefIdsForPropertyDump getPropDefIdsForPropertyDump, AreaVaultPropertiesFactory areaVaultPropertiesFactory, AreaVaultContentSourcesFactory areaVaultContentSourcesFactory, AreaVaultCategoriesFactory areaVaultCategoriesFactory, IExcelSheet sheet)
        {
            _getPropDefIdsForPropertyDump = getPropDefIdsForPropertyDump;
            _areaVaultPropertiesFactory = areaVaultPropertiesFactory;
            _areaVaultContentSourcesFactory = areaVaultContentSourcesFactory;
            _areaVaultCategoriesFactory = areaVaultCategoriesFactory;
            _sheet = sheet;
        }

        public void Execute(IContext context)
        {
            // The same id array is passed to every area and to the handler, so all areas work from
            // one consistent set of property definitions.
            long[] defIds = _getPropDefIdsForPropertyDump.Request();

            // The item content source area and the item categories area use VaultProfessional. The
            // file and folder categories areas use VaultWorkGroup, and the remaining file areas
            // use Vault.
            IArea<long> contentSourceFilesArea = _areaVaultContentSourcesFactory.Create(VaultProduct.Vault, EntityClassId.File, "File Content Source Providers", defIds);
            IArea<long> contentSourceItemsArea = _areaVaultContentSourcesFactory.Create(VaultProduct.VaultProfessional, EntityClassId.Item, "Item Content Source Providers", defIds);
            IArea<long> vaultPropertiesArea = _areaVaultPropertiesFactory.Create(VaultProduct.Vault, EntityClassId.File, "Vault Properties", defIds);

            IArea<long> categoriesFiles = _areaVaultCategoriesFactory.Create(VaultProduct.VaultWorkGroup, EntityClassId.File, "File Categories", defIds);
            IArea<long> categoriesItems = _areaVaultCategoriesFactory.Create(VaultProduct.VaultProfessional, EntityClassId.Item, "Item Categories", defIds);
            IArea<long> categoriesFolders = _areaVaultCategoriesFactory.Create(VaultProduct.VaultWorkGroup, EntityClassId.Folder, "Folder Categories", defIds);

            var origin = new Origin(1, 1);

            // The handler gets the areas in this sequence, which differs from the order they were
            // created in. Changing the argument order changes what the handler receives first.
            var areasHandler = new AreasForSheetHandler<long>(
                vaultPropertiesArea,
                contentSourceFilesArea,
                categoriesFiles,
                contentSourceItemsArea,
                categoriesItems,
                categoriesFolders);

            areasHandler.Create(context, _sheet, origin, defIds);
        }

        /// <summary>
        /// Reported as the sheet's Description.
        /// </summary>
        public string Description => "Vault Properties";
    }
}
