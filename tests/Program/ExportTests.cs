/*
 * Checks the content of each exported sheet against the known sample vault. ExportFixture runs the
 * export once and hands the same workbook and exit code to every test in the class.
 * ExportFixture.Row finds a row by its first cell and joins that row's cells with " | ", so most
 * assertions compare a whole row as one string.
 */
using System.Linq;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.Program
{
    /// <summary>
    /// Because the fixture is shared by the whole class, no test here may change the workbook.
    /// </summary>
    public class ExportTests : IClassFixture<ExportFixture>
    {
        private readonly ExportFixture _export;

        public ExportTests(ExportFixture export)
        {
            _export = export;
        }

        [Fact]
        public void SystemInformation_NamesProductServerVaultAndUser()
        {
            Assert.Equal(0, _export.ExitCode);
            var sheet = _export.Workbook.Worksheet("SystemInformation");
            Assert.Equal("Product | Vault Professional (31.0)", ExportFixture.Row(sheet, "Product"));
            // The Server cell holds the sample vault's file path, not a host name.
            Assert.Equal("Server | " + SampleVault.File, ExportFixture.Row(sheet, "Server"));
            Assert.Equal("Vault | Vault", ExportFixture.Row(sheet, "Vault"));
            Assert.Equal("Username | Administrator", ExportFixture.Row(sheet, "Username"));
        }

        [Fact]
        public void Properties_ShowMappingsWithTheirDirectionsAndCategoryMarks()
        {
            var sheet = _export.Workbook.Worksheet("Properties");
            // Each area's title fills only its first column, which is why the gaps show how many
            // columns it has: four for file providers, two for each category block, one for
            // folders.
            Assert.Equal(
                "Vault Properties |  |  |  |  | File Content Source Providers |  |  |  | File Categories |  | Item Content Source Providers |  | Item Categories |  | Folder Categories",
                ExportFixture.Row(sheet, "Vault Properties"));
            // Read and write on one moniker is Bidirectional; write alone Outgoing, read alone
            // Incoming.
            Assert.Equal("Part Number | PartNumber | String | User Defined | True | Part Number | Bidirectional |  |  | X |  | Part Number | Bidirectional | X | X | ",
                ExportFixture.Row(sheet, "Part Number"));
            // Checked By is only written to the file, so its mapping is Outgoing, and it is marked
            // for the first file category only.
            Assert.Equal("Checked By | CheckedBy | String | User Defined | True | Checked By | Outgoing |  |  | X |  |  |  |  |  | ",
                ExportFixture.Row(sheet, "Checked By"));
            // Author has two incoming file mappings, Designer and Author, which fill both mapping
            // pairs of the file area.
            Assert.Equal("Author | Author | String | User Defined | True | Designer | Incoming | Author | Incoming | X | X |  |  |  |  | ",
                ExportFixture.Row(sheet, "Author"));
            // Project has no mappings and is assigned only to the folder category, in the last
            // column.
            Assert.Equal("Project | Project | String | User Defined | True |  |  |  |  |  |  |  |  |  |  | X",
                ExportFixture.Row(sheet, "Project"));
        }

        [Fact]
        public void LifeCycleSheets_ShowTransitionsWithStatesSecurityAndJobTypes_AndStatesWithTheirSecurity()
        {
            var transitions = _export.Workbook.Worksheet("LifeCycleDefinitionTransitions");
            // One row describes one transition. It gives both states, the property-sync and job
            // settings, the ACL entries joined by "; ", and the job types quoted and
            // comma-separated.
            Assert.Equal(
                "201 | Release Process | For Review | Released | Primary | Released | False | Released | Primary, Secondary | Primary | SyncPropUpdateViewAndPdf | True | Administrators: Allow; bjorn: Allow; carla: Deny | 'MELDERIA.PublishPdf', 'MELDERIA.PublishNeutral'",
                ExportFixture.Row(transitions, "201"));

            var states = _export.Workbook.Worksheet("LifeCycleDefinitionStates");
            // Each ACL entry lists a member followed by its permissions as "Name: Allow/Deny".
            // Entries are joined by "; ", and the three ACL columns come from the state's
            // different security sources.
            Assert.Equal(
                "102 | Release Process | Released | True | False | False | FirstAndLast | ApplyACL | ApplyACL | " +
                "Engineering: Read: Allow, Write: Deny, Delete: Deny, Download: Allow; Administrators: Read: Allow, Write: Allow, Delete: Allow, Download: Allow | " +
                "Engineering: Read: Allow, Write: Deny; anna: Read: Allow, Download: Allow | Design Team: Read: Allow, Write: Deny; Administrators: Read: Allow, Write: Allow",
                ExportFixture.Row(states, "102"));
        }

        [Fact]
        public void Users_ShowNamesRolesVaultsAndDirectGroups()
        {
            var sheet = _export.Workbook.Worksheet("Users");
            // Only the start and end of the row are fixed, so the columns in between are not
            // checked.
            Assert.StartsWith("4 | bjorn | Bjorn | Dahl | ActiveDir | bjorn.dahl@example.com | True | False | ", ExportFixture.Row(sheet, "4"));
            // The last three columns are the user's vaults, roles and direct groups, each joined
            // by ", ".
            Assert.EndsWith(" | Vault, Archive | Document Editor, Item Editor | Engineering", ExportFixture.Row(sheet, "4"));
        }

        [Fact]
        public void Groups_ShowTheGroupsAGroupBelongsTo()
        {
            var sheet = _export.Workbook.Worksheet("Groups");
            // Group 11 belongs to no other group, so its last column is empty.
            Assert.EndsWith(" | Vault, Archive | Document Editor, Item Editor | Engineering", ExportFixture.Row(sheet, "12"));
            Assert.EndsWith(" | Vault | Document Editor | ", ExportFixture.Row(sheet, "11"));
        }

        [Fact]
        public void Categories_ShowARowPerCategoryAndEntityClass()
        {
            var sheet = _export.Workbook.Worksheet("Categories");
            // The category count of 11 comes from one row per category and entity-class pair, not
            // one per category.
            Assert.Equal(11, sheet.Tables.Single().DataRange.RowCount());
            // Sheet row 8 is read directly, covering only its first five cells; its position
            // depends on the order in which rows are written.
            Assert.Equal("2 | ITEM | Engineering | Engineering | CAD models and drawings",
                string.Join(" | ", sheet.Row(8).Cells(1, 5).Select(c => c.GetString())));
        }

        [Fact]
        public void CategoryRules_ShowRulesAndTheDefaultRuleSetPerEntityClass()
        {
            // Only the Folder rows are kept, compared by joining every cell in each data row.
            var rows = _export.Workbook.Worksheet("CategoryRules").Tables.Single().DataRange.Rows()
                .Select(r => string.Join(" | ", r.Cells().Select(c => c.GetString())))
                .Where(r => r.StartsWith("Folder | "))
                .ToArray();
            // The two rules of the Project Folder and Base categories come first. The last row is
            // the entity class's default rule set, which has no condition.
            Assert.Equal(new[]
            {
                "Folder |  | True | Project Folder | Project folders | Folders that name a project | Project IsNotEmpty ",
                "Folder |  | True | Base | Other folders | Folders without a project | Project IsEmpty ",
                "Folder |  | True | Project Folder | Default | Folders of a project | "
            }, rows);
        }

        [Fact]
        public void NumberingSchemes_ShowEachSchemeWithItsFieldsByKindAndValue()
        {
            var sheet = _export.Workbook.Worksheet("NumberingSchemes");
            Assert.Equal("1 | Sequential | True | True | FixedText: DOC; Delimiter: -; Autogenerated: 1-999999", ExportFixture.Row(sheet, "1"));
            // A complex field shows only its kind, while a predefined list shows its values joined
            // by ", ".
            Assert.Equal("5 | Variant Number | False | True | Complex; Delimiter: /; PredefinedList: A, B, C", ExportFixture.Row(sheet, "5"));
        }
    }
}
