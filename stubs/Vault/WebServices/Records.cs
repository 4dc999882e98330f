// Stand-in for the vault's client library: the records that the web services return.
// Only the members that the callers read (directly or through the report's maps, which match
// members by name) are here.
using System;

namespace Autodesk.Connectivity.WebServices
{
    // ---- users, groups, roles, vaults, profiles ----

    public class User
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public bool IsAct { get; set; }
        public bool IsSys { get; set; }
        public AuthTyp Auth { get; set; }
        public string Email { get; set; }
        public DateTime CreateDate { get; set; }
        /// <summary>Named by the report's map, which fills both from the profile attributes; the
        /// server sends them empty.</summary>
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    public class Group
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public bool IsAct { get; set; }
        public bool IsSys { get; set; }
        public AuthTyp Auth { get; set; }
        public DateTime CreateDate { get; set; }
    }

    public class Role
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    public class KnowledgeVault
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    public class UserInfo
    {
        public User User { get; set; }
        public Role[] Roles { get; set; }
        public KnowledgeVault[] Vaults { get; set; }
    }

    /// <summary>Groups and Users are the group's direct members.</summary>
    public class GroupInfo
    {
        public Group Group { get; set; }
        public Group[] Groups { get; set; }
        public User[] Users { get; set; }
        public Role[] Roles { get; set; }
        public KnowledgeVault[] Vaults { get; set; }
    }

    public class ProfileAttrDef
    {
        public long Id { get; set; }
        public string ActiveDirMap { get; set; }
    }

    public class ProfileAttr
    {
        public long UserGrpId { get; set; }
        public long AttrId { get; set; }
        public string Value { get; set; }
    }

    // ---- server, products ----

    public class ServerCfg
    {
        public CtntSrc[] CtntSrcArray { get; set; }
    }

    public class CtntSrc
    {
        public long Id { get; set; }
        public string SysName { get; set; }
        public string DispName { get; set; }
    }

    public class Product
    {
        public string ProductName { get; set; }
        public string ProductVersion { get; set; }
        public bool IsWorkgroupEdition { get; set; }
        public bool IsProfessionalEdition { get; set; }
    }

    // ---- categories, behaviours, rules ----

    public class Cat
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string SysName { get; set; }
        public string Descr { get; set; }
        public string[] EntClassIdArray { get; set; }
    }

    public class CatCfg
    {
        public Cat Cat { get; set; }
        public BhvCfg[] BhvCfgArray { get; set; }
    }

    public class BhvCfg
    {
        public string Name { get; set; }
        public Bhv[] BhvArray { get; set; }
    }

    public class Bhv
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Descr { get; set; }
        public BehaviorAssignmentType AssignTyp { get; set; }
        public string[] EntClassIdArray { get; set; }
    }

    public class CatRuleSetCfg
    {
        public bool ApplyToNew { get; set; }
        public CatRuleSet[] RuleSetArray { get; set; }
    }

    public class CatRuleSet
    {
        public long CatId { get; set; }
        public bool IsAct { get; set; }
        public RuleSet RuleSet { get; set; }
    }

    public class RuleSet
    {
        public string DispName { get; set; }
        public string Desc { get; set; }
        public PropDefCond[] CondArray { get; set; }
    }

    public class PropDefCond
    {
        public long PropDefId { get; set; }
        public string Oper { get; set; }
        public string Val { get; set; }
    }

    // ---- properties ----

    public class PropDefInfo
    {
        public PropDef PropDef { get; set; }
        public EntClassCtntSrcPropCfg[] EntClassCtntSrcPropCfgArray { get; set; }
    }

    public class PropDef
    {
        public long Id { get; set; }
        public string DispName { get; set; }
        public string SysName { get; set; }
        public string Typ { get; set; }
        public bool IsSys { get; set; }
        public bool IsAct { get; set; }
    }

    /// <summary>The three arrays are parallel: entry i of each describes the same mapping.</summary>
    public class EntClassCtntSrcPropCfg
    {
        public string EntClassId { get; set; }
        public CtntSrcPropDef[] CtntSrcPropDefArray { get; set; }
        public MappingDirection[] MapDirectionArray { get; set; }
        public long[] PriorityArray { get; set; }
    }

    public class CtntSrcPropDef
    {
        public long CtntSrcId { get; set; }
        public string Moniker { get; set; }
    }

    // ---- lifecycles ----

    public class LfCycDef
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string DispName { get; set; }
        public LfCycState[] StateArray { get; set; }
        public LfCycTrans[] TransArray { get; set; }
    }

    public class LfCycState
    {
        public long Id { get; set; }
        public string DispName { get; set; }
        public long DispOrder { get; set; }
        public bool IsDflt { get; set; }
        public bool ReleasedState { get; set; }
        public bool ObsoleteState { get; set; }
        public RestrictPurgeOption RestrictPurgeOption { get; set; }
        public ItemToFileSecurityModeEnum ItemFileSecMode { get; set; }
        public FolderFileSecurityModeEnum FolderFileSecMode { get; set; }
    }

    public class LfCycTrans
    {
        public long Id { get; set; }
        public long FromId { get; set; }
        public long ToId { get; set; }
        public string Bump { get; set; }
        public string CldState { get; set; }
        public bool CldObsState { get; set; }
        public string CtntState { get; set; }
        public FileLinkTypeEnum ItemFileLnkState { get; set; }
        public FileLinkTypeEnum ItemFileLnkUptodate { get; set; }
        public JobSyncPropEnum SyncPropOption { get; set; }
        public bool TransBasedSec { get; set; }
    }

    public class ACL
    {
        public ACE[] ACEArray { get; set; }
    }

    public class ACE
    {
        public long UserGrpId { get; set; }
        public AccessPermis[] PermisArray { get; set; }
    }

    /// <summary>Id 1 to 4: read, write, delete, download.</summary>
    public class AccessPermis
    {
        public long Id { get; set; }
        public bool Val { get; set; }
    }

    public class TransACE
    {
        public long UserGrpId { get; set; }
        public bool Allowed { get; set; }
    }

    public class StringArray
    {
        public string[] Items { get; set; }
    }

    // ---- numbering ----

    public class NumSchm
    {
        public long SchmID { get; set; }
        public string Name { get; set; }
        public bool IsDflt { get; set; }
        public bool IsAct { get; set; }
        public NumSchmField[] FieldArray { get; set; }
    }

    /// <summary>A field of a numbering scheme; its class is one of the seven below, by FieldTyp.</summary>
    public class NumSchmField
    {
        public string Name { get; set; }
        public FieldType FieldTyp { get; set; }
    }

    public class AutogenField : NumSchmField
    {
        public long From { get; set; }
        public long To { get; set; }
    }

    public class ComplexField : NumSchmField
    {
    }

    public class DelimField : NumSchmField
    {
        public string DelimVal { get; set; }
    }

    public class FixedTxtField : NumSchmField
    {
        public string FixedTxtVal { get; set; }
    }

    public class FreeTxtField : NumSchmField
    {
        public string DfltVal { get; set; }
    }

    public class PredefListField : NumSchmField
    {
        public string[] CodeArray { get; set; }
    }

    public class WkgrpLabelField : NumSchmField
    {
    }

    // ---- search ----

    public class SrchStatus
    {
        public int TotalHits { get; set; }
    }
}
