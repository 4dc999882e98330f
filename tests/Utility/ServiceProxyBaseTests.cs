/*
 * Checks how ServiceProxyBase.InvokeServiceMethod handles faults raised by a Vault web service.
 * Server faults are wrapped in a VaultProxyServiceException whose message names the service and
 * method, while a licence exception passes through as the very instance that was thrown. Both
 * cases use a connection taken from a live AdmsSession, which is disposed at the end of each test.
 */
using System;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using MELDERIA.Vault.Config.Dump.ADMS;
using MELDERIA.Vault.Config.Dump.Tests.ADMS;
using MELDERIA.Vault.Utility;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.Utility
{
    public class ServiceProxyBaseTests
    {
        /// <summary>
        /// This proxy's service call always throws its own VaultLicenseException, so the test can
        /// check that exact object comes back out.
        /// </summary>
        private class LicenceRefusedProxy : ServiceProxyBase<LifeCycleService>
        {
            public LicenceRefusedProxy(Func<Connection> connectionFunc) : base(connectionFunc)
            {
            }

            public VaultLicenseException Refusal { get; } = new VaultLicenseException("No licence for the lifecycle service.");

            public LfCycDef[] GetAllLifeCycleDefinitions() => InvokeServiceMethod<LfCycDef[]>(s => throw Refusal);

            /// <summary>
            /// GetService supplies the web service that InvokeServiceMethod passes to the lambda.
            /// </summary>
            protected override LifeCycleService GetService(Connection connection) => connection.WebServiceManager.LifeCycleService;
        }

        [Fact]
        public void InvokeServiceMethod_WrapsAServerFaultNamingTheServiceAndMethod()
        {
            using (var session = AdmsSession.Open())
            {
                var proxy = new LifeCycleServiceProxy(() => session.Adms.GetConnection<Connection>());

                // State id 999 is expected to make the server fault, which the proxy then wraps.
                var ex = Assert.Throws<VaultProxyServiceException>(() => proxy.GetStateACLByLifeCycleStateId(999));

                var fault = Assert.IsType<VaultServiceFaultException>(ex.InnerException);
                // The message combines the fault's error code and text with "Service.Method
                // failed".
                Assert.Equal($"Error {fault.ErrorCode}: {fault.Message} (LifeCycleService.GetStateACLByLifeCycleStateId failed)", ex.Message);
                Assert.True(ex.WebServiceErrorInfo.IsWebServiceError);
            }
        }

        [Fact]
        public void InvokeServiceMethod_LetsALicenceFaultThroughUnwrapped()
        {
            using (var session = AdmsSession.Open())
            {
                var proxy = new LicenceRefusedProxy(() => session.Adms.GetConnection<Connection>());

                // Assert.Same requires the exact thrown instance, so any wrapping or rethrowing as
                // a new exception would fail here.
                Assert.Same(proxy.Refusal, Assert.Throws<VaultLicenseException>(() => proxy.GetAllLifeCycleDefinitions()));
            }
        }
    }
}
