/*
 * Abstracts fetching property definition infos by entity class id and property definition ids.
 */
using Autodesk.Connectivity.WebServices;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public interface IPropertyServiceProxy
    {
        PropDefInfo[] GetPropertyDefinitionInfosByEntityClassId(string entityClassId, long[] propertyDefIds);
    }
}
