/*
 * Answers first-name and last-name lookups from preloaded profile attribute values.
 * ValueDictionary maps a user id to a map from attribute definition id to value.
 * ProfileAttributeDefMapping maps the directory keys "givenName" and "sn" to definition ids. A
 * lookup goes from user to definition id to value, and any miss either throws KeyNotFoundException
 * or returns an empty string, depending on failIfNotFound.
 */
using System.Collections.Generic;
using Autodesk.Connectivity.WebServices;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal class UserNameFromProfileAttributeProvider
    {
        /// <summary>
        /// These are the ActiveDirMap values matched against profile attribute definitions, and the
        /// factory filters the definitions by exactly these two strings.
        /// </summary>
        public static readonly string GivenNameActiveDirMap = "givenName";
        public static readonly string SurnameActiveDirMap = "sn";

        public UserNameFromProfileAttributeProvider(IReadOnlyDictionary<long, IReadOnlyDictionary<long, string>> valueDictionary, IReadOnlyDictionary<string, long> profileAttributeDefMapping)
        {
            ValueDictionary = valueDictionary;
            ProfileAttributeDefMapping = profileAttributeDefMapping;
        }

        public IReadOnlyDictionary<long, IReadOnlyDictionary<long, string>> ValueDictionary { get; }

        public IReadOnlyDictionary<string, long> ProfileAttributeDefMapping { get; }

        /// <summary>
        /// Example: with ValueDictionary {5: {12: "Ann"}} and mapping {"givenName": 12},
        /// GetFirstName(5) returns "Ann", GetFirstName(6, false) returns an empty string, and
        /// GetFirstName(6) throws.
        /// </summary>
        public string GetFirstName(long userId, bool failIfNotFound = true)
        {
            IReadOnlyDictionary<long, string> userValues;
            // A user with no stored attributes at all fails here, before the mapping is consulted.
            if (!ValueDictionary.TryGetValue(userId, out userValues))
            {
                if(failIfNotFound)
                    throw new KeyNotFoundException($"User with id {userId} does not have any ProfileAttributes");
                return string.Empty;
            }

            string firstName;
            // No definition mapped to givenName counts as a missing attribute.
            if (!ProfileAttributeDefMapping.TryGetValue(GivenNameActiveDirMap, out var attributeDefId) || !userValues.TryGetValue(attributeDefId, out firstName))
            {
                if(failIfNotFound)
                    throw new KeyNotFoundException($"User with id {userId} does not have any ProfileAttributes with {nameof(ProfileAttrDef.ActiveDirMap)} of '{GivenNameActiveDirMap}'");
                return string.Empty;
            }
            return firstName;
        }

        /// <summary>
        /// Mirrors GetFirstName but resolves through the sn mapping.
        /// </summary>
        public string GetLastName(long userId, bool failIfNotFound = true)
        {
            IReadOnlyDictionary<long, string> userValues;
            if (!ValueDictionary.TryGetValue(userId, out userValues))
            {
                if(failIfNotFound)
                    throw new KeyNotFoundException($"User with id {userId} does not have any ProfileAttributes");
                return string.Empty;
            }

            string lastName;
            // No definition mapped to sn counts as a missing attribute.
            if (!ProfileAttributeDefMapping.TryGetValue(SurnameActiveDirMap, out var attributeDefId) || !userValues.TryGetValue(attributeDefId, out lastName))
            {
                if(failIfNotFound)
                    throw new KeyNotFoundException($"User with id {userId} does not have any ProfileAttributes with {nameof(ProfileAttrDef.ActiveDirMap)} of '{SurnameActiveDirMap}'");
                return string.Empty;
            }
            return lastName;
        }
    }
}
