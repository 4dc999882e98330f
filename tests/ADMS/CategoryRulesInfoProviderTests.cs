/*
 * Checks the rule set configurations built from the sample vault, one per entity class with its
 * default category. It also checks the two failures: a class with no default category, and a class
 * with more than one. FailureWithDefaultFor builds each failing case by rewriting one category's
 * defaultFor list in a copy of the sample, then returns the exception message.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using MELDERIA.Vault.Config.Dump.Common;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.ADMS
{
    public class CategoryRulesInfoProviderTests
    {
        /// <summary>The message of the failure when <paramref name="category"/> is the default of <paramref name="entityClasses"/> only.</summary>
        private static string FailureWithDefaultFor(string category, params string[] entityClasses)
        {
            // The given classes replace the category's whole list, so calling this with
            // "Engineering" alone removes every class it was the default for, which leaves FILE
            // with none.
            var file = SampleVault.WriteVariant(data =>
                data["categories"].AsArray().Single(c => (string)c["name"] == category)["defaultFor"] =
                    new JsonArray(entityClasses.Select(e => (JsonNode)e).ToArray()));
            try
            {
                using (var session = AdmsSession.Open(file))
                    return Assert.Throws<Exception>(() => session.Resolve<ICategoryRulesInfoProvider>().GetRuleSetConfigurations()).Message;
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void GetRuleSetConfigurations_GivesEachEntityClassItsRulesAndTheDefaultRuleSetOfItsDefaultCategory()
        {
            using (var session = AdmsSession.Open())
            {
                var configurations = session.Resolve<ICategoryRulesInfoProvider>().GetRuleSetConfigurations().ToArray();

                // The order runs File, Folder, Item, Custom Object, and the sample gives no
                // configuration for Change Order (CO).
                Assert.Equal(new[] { "FILE: Engineering", "FLDR: Project Folder", "ITEM: Part", "CUSTENT: Base" },
                    configurations.Select(c => $"{c.EntityClass.Id}: {c.DefaultRuleSet.Cat.Name}"));
                var file = configurations[0];
                // The default rule set is held apart from RuleSetArray, so "Default" does not
                // appear among the three listed here.
                Assert.Equal(new[] { "CAD files", "Office files", "Old files" }, file.RuleSetArray.Select(r => r.RuleSet.DispName));
                Assert.Equal(("Default", "CAD models and drawings"), (file.DefaultRuleSet.RuleSet.DispName, file.DefaultRuleSet.RuleSet.Desc));
            }
        }

        [Fact]
        public void GetRuleSetConfigurations_FailsForAnEntityClassWithoutADefaultCategory()
        {
            Assert.Equal("No default category was configured for entity class 'File' (FILE)", FailureWithDefaultFor("Engineering"));
        }

        [Fact]
        public void GetRuleSetConfigurations_FailsForAnEntityClassWithTwoDefaultCategories()
        {
            // Adding FILE to Office makes it a second default for FILE beside Engineering.
            Assert.Equal("Multiple categories were configured for entity class 'File' (FILE)", FailureWithDefaultFor("Office", "FILE"));
        }
    }
}
