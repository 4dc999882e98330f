using System;
using MELDERIA.IoC;
using MELDERIA.IoC.DryIoc;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.ADMS
{
    /// <summary>
    /// A login to a vault data file with the ADMS part's modules registered, as the program joins
    /// them after its login.
    /// </summary>
    public sealed class AdmsSession : IDisposable
    {
        private AdmsSession(string file)
        {
            SampleVault.UseSettings(file);
            Adms = new Dump.ADMS.ADMS();
            Assert.True(Adms.Login("test"));
            Container = new DryIocContainerExtension(new DryIoc.Container(rules => rules.WithConcreteTypeDynamicRegistrations((t, o) => true, null)));
            new Dump.ADMS.PreVaultLoginModule().RegisterTypes(Container);
            new Dump.ADMS.PostVaultLoginModule().RegisterTypes(Container, Adms);
            // The ADMS part's user and group lookup resolves the unnamed admin info provider, which
            // only the program's own module registers.
            new PostVaultLoginModule().RegisterTypes(Container, Adms);
        }

        public static AdmsSession Open(string file = null) => new AdmsSession(file);

        public Dump.ADMS.ADMS Adms { get; }

        public IContainerExtension Container { get; }

        public T Resolve<T>() => Container.Resolve<T>();

        public void Dispose()
        {
            Container.Dispose();
            Adms.Dispose();
        }
    }
}
