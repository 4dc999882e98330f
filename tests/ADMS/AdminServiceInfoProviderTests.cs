using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.ADMS
{
    public class AdminServiceInfoProviderTests
    {
        private static string Describe(UserInfo info) =>
            $"{info.User.FirstName} {info.User.LastName}: {string.Join(", ", info.Roles.Select(r => r.Name))}; {string.Join(", ", info.Vaults.Select(v => v.Name))}";

        [Fact]
        public void Get_GivesUsersWithTheirProfileNamesRolesAndVaults()
        {
            using (var session = AdmsSession.Open())
            {
                var users = session.Container.Resolve<IInfoProvider<AdminServiceInfo>>("adms").Get().UserInfos.ToDictionary(u => u.User.Name);

                Assert.Equal("Anna Berg: Document Editor; Vault", Describe(users["anna"]));
                Assert.Equal("Bjorn Dahl: Document Editor, Item Editor; Vault, Archive", Describe(users["bjorn"]));
                // Without profile attributes the names are empty, not an error.
                Assert.Equal(" : Administrator; Vault, Archive", Describe(users["Administrator"]));
            }
        }
    }
}
