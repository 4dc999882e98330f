/*
 * Wires the life cycle state rows into a workbook sheet. LifeCycleStatesSheet fixes the sheet's
 * description and header text and hands the row and column providers to DataSourceSheetBase.
 * LifeCycleStatesSheetFactory adds a worksheet and builds that sheet only when VaultWorkGroup is
 * supported, and otherwise returns a SheetNull. LifeCycleStatesSheetFactoryClassRegister binds the
 * provider interfaces that the factory's constructor asks for to the state-specific classes.
 */
namespace MELDERIA.Vault.Config.Dump
{
    using Common;
    using DTO = Common.DTO;
    using IoC;
    using Common.Excel;

    ///////////////////////////////////////////////////////
    // DataSourceSheet for life cycle states
    public class LifeCycleStatesSheet : DataSourceSheetBase<DTO.LfCycDefStateInfo>
    {
        public LifeCycleStatesSheet(
            IExcelSheet sheet,
            IAreaRowDataProvider<DTO.LfCycDefStateInfo> rowDataProvider,
            IAreaRowColumnProvider<DTO.LfCycDefStateInfo> rowColumnProvider
        ) : base(
            sheet: sheet,
            description: "Vault LifeCycle States",
            header: "States ordered by state id",
            rowDataProvider: rowDataProvider,
            rowColumnProvider: rowColumnProvider
        )
        {
        }
    }

    public class LifeCycleStatesSheetFactory :
        VaultSheetFactoryBase<DTO.LfCycDefStateInfo>, ISheetFactory
    {
        // constr
        public LifeCycleStatesSheetFactory(
            IVaultProductSupportVerifier vaultProductSupportVerifier,
            IExcelSheetSetup sheetSetup,
            IAreaRowColumnProvider<DTO.LfCycDefStateInfo> rowColumnProvider,
            IAreaRowDataProvider<DTO.LfCycDefStateInfo> dataRowProvider
        ) : base(
            vaultProductSupportVerifier, // supported only by VaultWorkGroup
            sheetSetup,
            rowColumnProvider,
            dataRowProvider,
            4
        )
        {
        }

        public ISheet Create(
            IExcelWorkbook workbook
        )
        {
            // The check runs before AddWorkSheet, so an unsupported product leaves the workbook
            // without a LifeCycleDefinitionStates worksheet while the caller still gets a non-null
            // ISheet.
            if (!VaultProductSupportVerifier
                .IsProductSupported(VaultProduct.VaultWorkGroup)
            )
                return new SheetNull();
            return new LifeCycleStatesSheet(
                workbook.AddWorkSheet(
                    sheetName: "LifeCycleDefinitionStates",
                    excelSheetSetup: SheetSetup
                ),
                rowDataProvider: RowDataProvider,
                rowColumnProvider: RowColumnProvider
            );
        }
    }

    public class LifeCycleStatesSheetFactoryClassRegister : ISheetFactoryClassRegister
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Maps each LfCycDefStateInfo provider interface to its concrete class so the
            // container can resolve the factory's rowColumnProvider and dataRowProvider
            // parameters.
            containerRegistry
                .Register<
                    IAreaRowDataProvider<DTO.LfCycDefStateInfo>,
                    LfCycDefStateAreaRowDataProvider
                >();
            containerRegistry
                .Register<
                    IAreaRowColumnProvider<DTO.LfCycDefStateInfo>,
                    LfCycDefStateAreaRowColumnProvider
                >();
        }
    }
}
