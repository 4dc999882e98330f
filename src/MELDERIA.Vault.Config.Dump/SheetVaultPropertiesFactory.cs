/*
 * Holds the dependencies that SheetVaultProperties needs. On Create, it adds a worksheet named
 * "Properties" to the given workbook with the injected setup and wraps that worksheet together
 * with those dependencies. The factory itself keeps no per-workbook state.
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    public class SheetVaultPropertiesFactory : ISheetFactory
    {
        private readonly AreaVaultContentSourcesFactory _areaVaultContentSourcesFactory;
        private readonly AreaVaultPropertiesFactory _areaVaultPropertiesFactory;
        private readonly AreaVaultCategoriesFactory _areaVaultCategoriesFactory;
        private readonly GetPropDefIdsForPropertyDump _getPropDefIdsForPropertyDump;
        private readonly IExcelSheetSetup _sheetSetup;

        /// <summary>
        /// Fixed at 2. In comparison, UsersSheetFactory passes 5 and VaultInfoSheetFactory leaves
        /// its Order at the default 0.
        /// </summary>
        public int Order { get; } = 2;

        public SheetVaultPropertiesFactory(GetPropDefIdsForPropertyDump getPropDefIdsForPropertyDump, AreaVaultPropertiesFactory areaVaultPropertiesFactory, AreaVaultContentSourcesFactory areaVaultContentSourcesFactory, AreaVaultCategoriesFactory areaVaultCategoriesFactory, IExcelSheetSetup sheetSetup)
        {
            _areaVaultContentSourcesFactory = areaVaultContentSourcesFactory;
            _areaVaultPropertiesFactory = areaVaultPropertiesFactory;
            _areaVaultCategoriesFactory = areaVaultCategoriesFactory;
            _sheetSetup = sheetSetup;
            _getPropDefIdsForPropertyDump = getPropDefIdsForPropertyDump;
        }

        /// <summary>
        /// Each call adds a new worksheet to the workbook, so calling it twice on one workbook adds
        /// two "Properties" sheets.
        /// </summary>
        public ISheet Create(IExcelWorkbook workbook)
        {
            return new SheetVaultProperties(
                _getPropDefIdsForPropertyDump,
                _areaVaultPropertiesFactory,
                _areaVaultContentSourcesFactory,
                _areaVaultCategoriesFactory,
                workbook.AddWorkSheet("Properties", _sheetSetup));
        }
    }
}
