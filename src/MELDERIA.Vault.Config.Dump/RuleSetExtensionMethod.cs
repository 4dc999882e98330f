/*
 * Turns a rule set into one readable string by rendering each condition and joining the results. A
 * null rule set or a null condition renders as an empty string.
 */
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump
{
    public static class RuleSetExtensionMethod
    {
        public static string Render(this RuleSet ruleSet)
        {
            if (ruleSet == null) return string.Empty;

            var separator = " ;";
            // Conditions are joined with " ;", so two conditions give "A Contains x ;B Equals y".
            // A null CondArray gives an empty string.
            return string.Join(separator, ruleSet.CondArray?.Select(condition => condition.Render()) ?? new string[0]);
        }

        /// <summary>
        /// Renders a condition as property, operator and value, e.g. "Description Contains bolt".
        /// </summary>
        public static string Render(this PropDefCond condition)
        {
            if (condition == null) return string.Empty;

            // A null PropDef leaves the property part empty, so the result then starts with a
            // space.
            return $"{condition.PropDef?.DispName} {condition.Oper} {condition.Val}";
        }
    }
}
