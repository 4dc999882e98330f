// Stand-in for the vault server: the in-memory model of the vault data file (JSON), which the
// stand-in web services answer from. The file is read at each login.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using Autodesk.Connectivity.WebServices;

namespace StandIn.VaultServer
{
    internal sealed class VaultData
    {
        /// <summary>Entity class ids the server knows; anything else is an unknown entity class.</summary>
        public static readonly string[] EntityClasses = { "FILE", "FLDR", "ITEM", "CUSTENT", "CO" };

        public List<ProductData> Products { get; set; } = new();
        public List<NamedData> Vaults { get; set; } = new();
        public List<NamedData> Roles { get; set; } = new();
        public List<ProfileAttributeDefData> ProfileAttributeDefs { get; set; } = new();
        public List<UserData> Users { get; set; } = new();
        public List<GroupData> Groups { get; set; } = new();
        public List<ContentSourceData> ContentSources { get; set; } = new();
        public List<PropertyData> Properties { get; set; } = new();
        public List<CategoryData> Categories { get; set; } = new();
        public List<CategoryRulesData> CategoryRules { get; set; } = new();
        public List<LifeCycleData> LifeCycles { get; set; } = new();
        public List<NumberingSchemeData> NumberingSchemes { get; set; } = new();

        private static readonly JsonSerializerOptions Options = new()
        {
            PropertyNameCaseInsensitive = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
            Converters = { new JsonStringEnumConverter() }
        };

        /// <summary>Reads a data file; throws InvalidDataException with a plain message.</summary>
        public static VaultData Load(string path)
        {
            VaultData data;
            try
            {
                data = JsonSerializer.Deserialize<VaultData>(File.ReadAllText(path), Options);
            }
            catch (JsonException ex)
            {
                throw new InvalidDataException($"The vault data file '{path}' is not valid: {ex.Message}", ex);
            }
            if (data == null)
                throw new InvalidDataException($"The vault data file '{path}' is empty.");
            return data;
        }
    }

    internal sealed class ProductData
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public bool IsWorkgroupEdition { get; set; }
        public bool IsProfessionalEdition { get; set; }
    }

    internal sealed class NamedData
    {
        public long Id { get; set; }
        public string Name { get; set; }
    }

    internal sealed class ProfileAttributeDefData
    {
        public long Id { get; set; }
        public string Name { get; set; }
        /// <summary>The directory attribute the value comes from ("givenName", "sn"), or null.</summary>
        public string ActiveDirMap { get; set; }
    }

    internal sealed class ProfileValueData
    {
        public long Attribute { get; set; }
        public string Value { get; set; }
    }

    internal sealed class UserData
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Password { get; set; } = string.Empty;
        public bool IsActive { get; set; } = true;
        public bool IsSystem { get; set; }
        public AuthTyp Auth { get; set; } = AuthTyp.Vault;
        public string Email { get; set; }
        public DateTime CreateDate { get; set; }
        public long[] Roles { get; set; } = Array.Empty<long>();
        public long[] Vaults { get; set; } = Array.Empty<long>();
        public List<ProfileValueData> Profile { get; set; } = new();
    }

    internal sealed class GroupData
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; } = true;
        public bool IsSystem { get; set; }
        public AuthTyp Auth { get; set; } = AuthTyp.Vault;
        public DateTime CreateDate { get; set; }
        public long[] Roles { get; set; } = Array.Empty<long>();
        public long[] Vaults { get; set; } = Array.Empty<long>();
        /// <summary>Ids of the users that are direct members.</summary>
        public long[] Users { get; set; } = Array.Empty<long>();
        /// <summary>Ids of the groups that are direct members.</summary>
        public long[] Groups { get; set; } = Array.Empty<long>();
        public List<ProfileValueData> Profile { get; set; } = new();
    }

    internal sealed class ContentSourceData
    {
        public long Id { get; set; }
        public string SysName { get; set; }
        public string DisplayName { get; set; }
    }

    internal sealed class PropertyData
    {
        public long Id { get; set; }
        public string DisplayName { get; set; }
        public string SysName { get; set; }
        public string Type { get; set; }
        public bool IsSystem { get; set; }
        public bool IsActive { get; set; } = true;
        /// <summary>The entity classes that the property is defined for.</summary>
        public string[] EntityClasses { get; set; } = Array.Empty<string>();
        /// <summary>Content-source mappings, in priority order within each entity class.</summary>
        public List<MappingData> Mappings { get; set; } = new();
    }

    internal sealed class MappingData
    {
        public string EntityClass { get; set; }
        public long ContentSource { get; set; }
        public string Moniker { get; set; }
        public MappingDirection Direction { get; set; }
        public long Priority { get; set; }
    }

    internal sealed class CategoryData
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string SysName { get; set; }
        public string Description { get; set; }
        public string[] EntityClasses { get; set; } = Array.Empty<string>();
        /// <summary>False for a category that is kept but can no longer be assigned.</summary>
        public bool IsAssignable { get; set; } = true;
        /// <summary>The entity classes this category is the default category of.</summary>
        public string[] DefaultFor { get; set; } = Array.Empty<string>();
        /// <summary>Per entity class, the ids of the properties assigned to the category.</summary>
        public Dictionary<string, long[]> Properties { get; set; } = new();
    }

    internal sealed class CategoryRulesData
    {
        public string EntityClass { get; set; }
        public bool ApplyToNew { get; set; }
        public List<RuleSetData> RuleSets { get; set; } = new();
    }

    internal sealed class RuleSetData
    {
        public long Category { get; set; }
        public bool IsActive { get; set; } = true;
        public string Name { get; set; }
        public string Description { get; set; }
        public List<ConditionData> Conditions { get; set; } = new();
    }

    internal sealed class ConditionData
    {
        public long Property { get; set; }
        public string Operator { get; set; }
        public string Value { get; set; }
    }

    internal sealed class LifeCycleData
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public List<StateData> States { get; set; } = new();
        public List<TransitionData> Transitions { get; set; } = new();
    }

    internal sealed class StateData
    {
        public long Id { get; set; }
        public string DisplayName { get; set; }
        public long DisplayOrder { get; set; }
        public bool IsDefault { get; set; }
        public bool IsReleased { get; set; }
        public bool IsObsolete { get; set; }
        public RestrictPurgeOption RestrictPurge { get; set; } = RestrictPurgeOption.None;
        public ItemToFileSecurityModeEnum ItemFileSecurity { get; set; } = ItemToFileSecurityModeEnum.None;
        public FolderFileSecurityModeEnum FolderFileSecurity { get; set; } = FolderFileSecurityModeEnum.None;
        /// <summary>The state's own access list.</summary>
        public List<AceData> Acl { get; set; } = new();
        /// <summary>The access list given to an item's files in this state.</summary>
        public List<AceData> ItemFileAcl { get; set; } = new();
        /// <summary>The access list given to a folder's files in this state.</summary>
        public List<AceData> FolderFileAcl { get; set; } = new();
    }

    internal sealed class AceData
    {
        public long UserGroup { get; set; }
        public List<PermissionData> Permissions { get; set; } = new();
    }

    internal sealed class PermissionData
    {
        /// <summary>1 read, 2 write, 3 delete, 4 download.</summary>
        public long Id { get; set; }
        public bool Allow { get; set; }
    }

    internal sealed class TransitionData
    {
        public long Id { get; set; }
        public long From { get; set; }
        public long To { get; set; }
        public string Bump { get; set; }
        public string ChildState { get; set; }
        public bool ChildObsolete { get; set; }
        public string ContentState { get; set; }
        public FileLinkTypeEnum ItemFileLinkState { get; set; } = FileLinkTypeEnum.None;
        public FileLinkTypeEnum ItemFileLinkUpToDate { get; set; } = FileLinkTypeEnum.None;
        public JobSyncPropEnum SyncProperties { get; set; } = JobSyncPropEnum.None;
        public bool TransitionBasedSecurity { get; set; }
        public List<TransitionAceData> Security { get; set; } = new();
        public string[] JobTypes { get; set; } = Array.Empty<string>();
    }

    internal sealed class TransitionAceData
    {
        public long UserGroup { get; set; }
        public bool Allowed { get; set; }
    }

    internal sealed class NumberingSchemeData
    {
        public long Id { get; set; }
        public string EntityClass { get; set; }
        public string Name { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; } = true;
        public List<FieldData> Fields { get; set; } = new();
    }

    /// <summary>
    /// One numbering scheme field; Type picks its class. Autogenerated uses From/To, Delimiter uses
    /// Delimiter, FixedText uses FixedText, FreeText uses DefaultValue, PredefinedList uses Codes;
    /// Complex and WorkgroupLabel carry only a name.
    /// </summary>
    internal sealed class FieldData
    {
        public string Name { get; set; }
        public FieldType Type { get; set; }
        public long From { get; set; }
        public long To { get; set; }
        public string Delimiter { get; set; }
        public string FixedText { get; set; }
        public string DefaultValue { get; set; }
        public string[] Codes { get; set; } = Array.Empty<string>();
    }
}
