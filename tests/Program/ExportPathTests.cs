/*
 * Runs the whole program against a sample vault whose settings each test rewrites, then checks the
 * exit code, the workbook and the error output. Each case goes through ApplicationClass.Execute
 * with the target workbook path as its only argument. SampleVault.WriteVariant edits the sample
 * data before the run, which lets a test imitate a lesser edition or a failing server call.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using ClosedXML.Excel;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.Program
{
    public class ExportPathTests
    {
        [Fact]
        public void RefusedLogin_WritesNoFile()
        {
            // A wrong password makes the sign-in fail, so the run has to stop before any workbook
            // is created.
            SampleVault.UseSettings(password: "wrong");
            var path = SampleVault.TempWorkbookPath();

            new ApplicationClass().Execute(new[] { path });

            Assert.False(File.Exists(path));
        }

        [Fact]
        public void BasicServer_LeavesOutTheSheetsAndAreasOfHigherEditions()
        {
            SampleVault.UseSettings(SampleVault.WriteVariant(data =>
            {
                var products = data["products"].AsArray();
                // Keeping only the "Autodesk.Vault" product makes the server report Vault Basic,
                // as the Product row asserted below confirms.
                products.Where(p => (string)p["name"] != "Autodesk.Vault").ToList().ForEach(p => products.Remove(p));
            }));
            var path = SampleVault.TempWorkbookPath();

            Assert.Equal(0, new ApplicationClass().Execute(new[] { path }));

            using var workbook = new XLWorkbook(path);
            // Only these five sheets remain, in this order; the lifecycle, rule and numbering
            // sheets of higher editions are left out.
            Assert.Equal(new[] { "SystemInformation", "Properties", "Users", "Groups", "Categories" }, workbook.Worksheets.Select(w => w.Name));
            // The header ends after File Content Source Providers, because Basic has no item or
            // category-mapping areas.
            Assert.Equal("Vault Properties |  |  |  |  | File Content Source Providers |  |  | ", ExportFixture.Row(workbook.Worksheet("Properties"), "Vault Properties"));
            Assert.Equal("Product | Vault Basic (31.0)", ExportFixture.Row(workbook.Worksheet("SystemInformation"), "Product"));
        }

        [Fact]
        public void ServerFault_ReachesStandardErrorAsTheExceptionParserWordsIt()
        {
            SampleVault.UseSettings(SampleVault.WriteVariant(data =>
            {
                var rules = data["categoryRules"].AsArray();
                // Removing the folder category rule makes the server's
                // GetCategoryRuleSetConfiguration call fail, which drives the error path.
                rules.Remove(rules.First(r => (string)r["entityClass"] == "FLDR"));
            }));
            var path = SampleVault.TempWorkbookPath();
            var error = new StringWriter();
            var standardError = Console.Error;
            // Console.Error is redirected so the message can be read, and the finally block puts
            // the original writer back even if the assertion fails.
            Console.SetError(error);
            try
            {
                Assert.Equal(1, new ApplicationClass().Execute(new[] { path }));
            }
            finally
            {
                Console.SetError(standardError);
            }

            // The text follows the proxy's wording: the error code, the message, then the failing
            // service and method in parentheses.
            Assert.Matches(@"^Error \d+: .*\(CategoryService\.GetCategoryRuleSetConfiguration failed\)", error.ToString());
            Assert.False(File.Exists(path));
        }
    }
}
