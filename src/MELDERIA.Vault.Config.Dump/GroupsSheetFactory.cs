/*
 * Creates the Groups worksheet from the registered column and row providers. When the Vault
 * product is not supported, it returns a SheetNull instead.
 */
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
	public class GroupsSheetFactory : VaultSheetFactoryBase<ParsedGroupInfo>, ISheetFactory
	{
		public GroupsSheetFactory(
			IVaultProductSupportVerifier vaultProductSupportVerifier,
			IExcelSheetSetup sheetSetup,
			IAreaRowColumnProvider<ParsedGroupInfo> rowColumnProvider,
			IAreaRowDataProvider<ParsedGroupInfo> rowDataProvider)
			: base(vaultProductSupportVerifier, sheetSetup, rowColumnProvider, rowDataProvider, 6)
		{
		}

		public ISheet Create(IExcelWorkbook workbook)
		{
			// The check runs before AddWorkSheet, so an unsupported product adds no tab to the
			// workbook.
			if (!VaultProductSupportVerifier.IsProductSupported(VaultProduct.Vault))
			{
				return new SheetNull();
			}
			return new GroupsSheet(workbook.AddWorkSheet("Groups", SheetSetup), RowDataProvider, RowColumnProvider);
		}
	}
}
