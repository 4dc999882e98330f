/*
 * Checks the user records built from the sample vault by the admin info provider registered under
 * the key "adms". Each user gets first and last names from profile attributes, plus roles and
 * vaults in a fixed order. Describe flattens a user to "First Last: roles; vaults", so a single
 * string comparison covers all of these.
 */
using System.IO;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.ADMS
{
    public class AdminServiceInfoProviderTests
    {
        /// <summary>
        /// Empty names still keep their separators, so the Administrator, who has no names, reads
        /// as " : Administrator; Vault, Archive".
        /// </summary>
        private static string Describe(UserInfo info) =>
            $"{info.User.FirstName} {info.User.LastName}: {string.Join(", ", info.Roles.Select(r => r.Name))}; {string.Join(", ", info.Vaults.Select(v => v.Name))}";

        [Fact]
        public void Get_GivesUsersWithTheirProfileNamesRolesAndVaults()
        {
            using (var session = AdmsSession.Open())
            {
                // The provider is a keyed registration, so it is resolved by the key through the
                // container rather than through session.Resolve.
                var users = session.Container.Resolve<IInfoProvider<AdminServiceInfo>>("adms").Get().UserInfos.ToDictionary(u => u.User.Name);

                Assert.Equal("Anna Berg: Document Editor; Vault", Describe(users["anna"]));
                Assert.Equal("Bjorn Dahl: Document Editor, Item Editor; Vault, Archive", Describe(users["bjorn"]));
                // Without profile attributes the names are empty, not an error.
                Assert.Equal(" : Administrator; Vault, Archive", Describe(users["Administrator"]));
            }
        }

        /// <summary>
        /// Remapping attribute definition 1 to "initials" leaves FirstName empty, giving " Berg",
        /// and remapping definition 2 leaves LastName empty, giving "Anna ".
        /// </summary>
        [Theory]
        [InlineData(1, " Berg")]
        [InlineData(2, "Anna ")]
        public void Get_LeavesANameEmptyWhenNoProfileAttributeMapsToIt(int attribute, string name)
        {
            // The variant changes only that definition's activeDirMap, and the finally block
            // deletes the written file even when an assertion fails.
            var file = SampleVault.WriteVariant(data =>
                data["profileAttributeDefs"].AsArray().Single(d => (int)d["id"] == attribute)["activeDirMap"] = "initials");
            try
            {
                using (var session = AdmsSession.Open(file))
                {
                    var anna = session.Container.Resolve<IInfoProvider<AdminServiceInfo>>("adms").Get().UserInfos.Single(u => u.User.Name == "anna");
                    Assert.Equal(name, $"{anna.User.FirstName} {anna.User.LastName}");
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
