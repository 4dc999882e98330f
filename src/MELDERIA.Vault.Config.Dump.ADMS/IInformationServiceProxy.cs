/*
 * Abstracts the information service: the supported products plus server, user and vault name
 * strings.
 */
using Autodesk.Connectivity.WebServices;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public interface IInformationServiceProxy
    {
        Product[] GetSupportedProducts();

        string ServerName { get; }
        string UserName { get; }
        string Vault { get; }
    }
}
