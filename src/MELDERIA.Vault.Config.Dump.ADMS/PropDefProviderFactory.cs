/*
 * Builds a property definition lookup for ProviderFactoryBase from the property definition infos
 * the request returns. Only the PropDef of each info is kept, keyed by its Id.
 */
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal class PropDefProviderFactory : ProviderFactoryBase<PropDef>
    {
        public PropDefProviderFactory(IGetPropDefInfosForPropertyDump getPropDefInfosForPropertyDump)
        {
            GetPropDefInfosForPropertyDump = getPropDefInfosForPropertyDump;
        }
        private IGetPropDefInfosForPropertyDump GetPropDefInfosForPropertyDump { get; }

        /// <summary>
        /// Two infos whose PropDefs share an Id make ToDictionary throw.
        /// </summary>
        protected override IReadOnlyDictionary<long,PropDef> GetValues() => GetPropDefInfosForPropertyDump.Request().Select(p => p.PropDef).ToDictionary(p => p.Id);
    }
}
