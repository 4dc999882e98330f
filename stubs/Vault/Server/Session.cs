// Stand-in for the vault server: one logged-in session over the loaded vault data, shared by the
// stand-in web services of one connection, with the lookups they have in common.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;

namespace StandIn.VaultServer
{
    internal sealed class Session
    {
        public Session(VaultData data, UserData user)
        {
            Data = data;
            User = user;
        }

        public VaultData Data { get; }
        public UserData User { get; }
        public bool IsOpen { get; private set; } = true;

        public void Close() => IsOpen = false;

        /// <summary>Every service call starts here: a logged-out session answers nothing.</summary>
        public VaultData Open()
        {
            if (!IsOpen)
                throw Fault.LoggedOut();
            return Data;
        }

        public string CheckEntityClass(string entityClassId)
        {
            if (entityClassId == null || !VaultData.EntityClasses.Contains(entityClassId))
                throw Fault.UnknownEntityClass(entityClassId);
            return entityClassId;
        }

        /// <summary>Null means all entity classes; anything else must be known.</summary>
        public string CheckOptionalEntityClass(string entityClassId) =>
            entityClassId == null ? null : CheckEntityClass(entityClassId);

        public static T[] Require<T>(T[] ids, string name)
        {
            if (ids == null)
                throw Fault.MissingArgument(name);
            return ids;
        }

        /// <summary>The behaviour names asked for; each must be the one behaviour the service knows.</summary>
        public static string[] RequireBehaviors(string[] behaviorNames, string known)
        {
            foreach (var name in Require(behaviorNames, nameof(behaviorNames)))
                if (name != known)
                    throw Fault.UnknownBehavior(name);
            return behaviorNames;
        }

        public static T Find<T>(IEnumerable<T> items, Func<T, long> id, long wanted, string what)
        {
            foreach (var item in items)
                if (id(item) == wanted)
                    return item;
            throw Fault.NotFound(what, wanted);
        }
    }

    /// <summary>The server's refusals, each with its own error code.</summary>
    internal static class Fault
    {
        public const int LoggedOutCode = 100;
        public const int UnknownEntityClassCode = 1001;
        public const int NotFoundCode = 1002;
        public const int NoRuleSetConfigurationCode = 1003;
        public const int UnknownBehaviorCode = 1004;
        public const int MissingArgumentCode = 1005;

        public static VaultServiceFaultException LoggedOut() =>
            new(LoggedOutCode, "The connection has been logged out.");

        public static VaultServiceFaultException UnknownEntityClass(string entityClassId) =>
            new(UnknownEntityClassCode, $"Unknown entity class '{entityClassId ?? "(null)"}'.");

        public static VaultServiceFaultException NotFound(string what, long id) =>
            new(NotFoundCode, $"No {what} with id {id}.");

        public static VaultServiceFaultException NoRuleSetConfiguration(string entityClassId) =>
            new(NoRuleSetConfigurationCode, $"No category rule set configuration for entity class '{entityClassId}'.");

        public static VaultServiceFaultException UnknownBehavior(string name) =>
            new(UnknownBehaviorCode, $"Unknown behavior '{name ?? "(null)"}'.");

        public static VaultServiceFaultException MissingArgument(string name) =>
            new(MissingArgumentCode, $"The argument '{name}' is missing.");
    }
}
