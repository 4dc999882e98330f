/*
 * Abstracts fetching numbering schemes by entity class id and scheme type.
 */
using Autodesk.Connectivity.WebServices;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public interface INumberingServiceProxy
    {
        NumSchm[] GetNumberingSchemes(string entityClassId, NumSchmType nst);
    }
}
