/*
 * Checks that a wrong password makes Login return false rather than throw, and that GetConnection
 * then throws InvalidCastException because no connection exists.
 */
using System;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.ADMS
{
    public class LoginTests
    {
        [Fact]
        public void Login_FailsWithAWrongPasswordAndGivesNoConnection()
        {
            SampleVault.UseSettings(password: "wrong");
            using (var adms = new Dump.ADMS.ADMS())
            {
                Assert.False(adms.Login("test"));
                Assert.Throws<InvalidCastException>(() => adms.GetConnection<Connection>());
            }
        }
    }
}
