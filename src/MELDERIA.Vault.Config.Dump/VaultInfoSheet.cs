/*
 * Writes a small key/value summary sheet: a title row followed by date, product, server, vault and
 * username rows. Labels go in column 1 and values in column 2, starting at row 1.
 */
using System;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.Excel;

namespace MELDERIA.Vault.Config.Dump
{
    public class VaultInfoSheet : ISheet
    {
        private readonly IExcelSheet _sheet;
        private readonly IGetVaultInformation _getVaultInformation;
        
        public VaultInfoSheet(IExcelSheet sheet, IGetVaultInformation getVaultInformation)
        {
            _sheet = sheet;
            _getVaultInformation = getVaultInformation;
        }

        public void Execute(IContext context)
        {
            // All values are read up front, before any cell is written.
            string server = _getVaultInformation.ServerName;
            string vault = _getVaultInformation.Vault;
            string user = _getVaultInformation.UserName;
            string product = _getVaultInformation.GetProductName();

            uint column = 1;
            uint row = 1;

            // The first column is set to 14 for labels and the second to 35 for values.
            _sheet.SetColumnWidth(column, 14);
            _sheet.SetColumnWidth(column + 1, 35);

            // The title cell is created with Span(2, 0). The post-increment moves the next write
            // to row 2.
            _sheet.CreateCell(column, row++, "Export of Vault configuration").Span(2, 0);

            _sheet.CreateCell(column, row, "Date");
            // DateTime.Now is taken at execution time, so the sheet shows when the dump ran in
            // local time.
            _sheet.CreateCell(column + 1, row++, DateTime.Now);

            _sheet.CreateCell(column, row, "Product");
            _sheet.CreateCell(column + 1, row++, product);

            _sheet.CreateCell(column, row, "Server");
            _sheet.CreateCell(column + 1, row++, server);

            _sheet.CreateCell(column, row, "Vault");
            _sheet.CreateCell(column + 1, row++, vault);

            _sheet.CreateCell(column, row, "Username");
            // The final row++ leaves row at 7, and that value is never used.
            _sheet.CreateCell(column + 1, row++, user);
        }

        public string Description => "Vault system information";
    }
}
