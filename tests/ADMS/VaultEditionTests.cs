/*
 * Checks edition detection against the sample vault and against a variant with the Professional
 * product entry removed. In both cases, the verifier and the product name follow the highest
 * edition the server lists.
 */
using System.IO;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.ADMS
{
    public class VaultEditionTests
    {
        [Fact]
        public void VerifierAndVaultInformation_NameTheHighestEditionTheServerSupports()
        {
            using (var session = AdmsSession.Open())
            {
                Assert.True(session.Resolve<IVaultProductSupportVerifier>().IsProductSupported(VaultProduct.VaultProfessional));
                // The name is the edition's display name followed by the server version in
                // parentheses.
                Assert.Equal("Vault Professional (31.0)", session.Resolve<IGetVaultInformation>().GetProductName());
            }

            // Without Professional the highest is Collaboration, although Basic is listed first.
            var file = SampleVault.WriteVariant(data =>
                data["products"].AsArray().Remove(data["products"].AsArray().Single(p => (string)p["name"] == "Autodesk.Productstream")));
            // The variant was written to a file, so it is opened from that path and deleted after
            // the session closes.
            using (var session = AdmsSession.Open(file))
            {
                Assert.False(session.Resolve<IVaultProductSupportVerifier>().IsProductSupported(VaultProduct.VaultProfessional));
                Assert.Equal("Vault Collaboration (31.0)", session.Resolve<IGetVaultInformation>().GetProductName());
            }
            File.Delete(file);
        }
    }
}
