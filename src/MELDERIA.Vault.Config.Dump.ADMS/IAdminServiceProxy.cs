/*
 * Abstracts the admin web-service call that returns the server configuration.
 */
using Autodesk.Connectivity.WebServices;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public interface IAdminServiceProxy
    {
        ServerCfg GetServerConfiguration();
    }
}
