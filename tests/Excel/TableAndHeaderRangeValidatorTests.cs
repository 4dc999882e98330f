using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Excel;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.Excel
{
    public class TableAndHeaderRangeValidatorTests
    {
        [Fact]
        public void Validate_RefusesMissingEmptyAndMisplacedRanges()
        {
            var validator = new TableAndHeaderRangeValidator();

            Assert.True(validator.Validate(new TableAndHeaderRange(1, 5, 1, 2, 12)));
            Assert.False(validator.Validate(null));
            // Column 0 lies outside the sheet.
            Assert.False(validator.Validate(new TableAndHeaderRange(0, 5, 1, 2, 12)));
            // An area that is 0 wide, as an empty area leaves it.
            Assert.False(validator.Validate(new TableAndHeaderRange(4, 3, 1, 4, 12)));
            // No title row above the column names.
            Assert.False(validator.Validate(new TableAndHeaderRange(1, 5, 2, 2, 12)));
            // The table ends above the row of column names.
            Assert.False(validator.Validate(new TableAndHeaderRange(1, 5, 1, 3, 2)));
        }
    }
}
