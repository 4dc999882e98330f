/*
 * Abstracts admin calls reading profile attribute definitions by association and their values for
 * given user or group ids.
 */
using Autodesk.Connectivity.WebServices;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    interface IExtendedAdminService
    {
        ProfileAttrDef[] GetProfileAttributeDefs(ProfileAssoc assoc);
        ProfileAttr[] GetProfileAttributes(long[] userGroupIds, long[] attributeIds);
    }
}
