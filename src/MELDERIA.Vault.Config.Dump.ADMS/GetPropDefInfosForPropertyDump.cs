/*
 * Loads every property definition info once, maps the infos to DTOs, keeps only those with
 * per-class content source configurations and sorts them by display name. Later calls reuse the
 * cached array.
 */
using System.Linq;
using AutoMapper;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class GetPropDefInfosForPropertyDump : IGetPropDefInfosForPropertyDump
    {
        private readonly IPropertyServiceProxy _propertyServiceProxy;
        private PropDefInfo[] _result;

        private IMapper Mapper { get; }

        public GetPropDefInfosForPropertyDump(IPropertyServiceProxy propertyServiceProxy, PropDefInfoMapperFactory mapperFactory)
        {
            _propertyServiceProxy = propertyServiceProxy;
            Mapper = mapperFactory.CreateMapper();
        }

        /// <summary>
        /// The ?? assignment caches even an empty array, so repeat calls skip the proxy. They all
        /// return the same array instance, so a change one caller makes to it is seen by every
        /// later caller.
        /// </summary>
        public PropDefInfo[] Request() =>
            _result ?? ( _result =
                (
                    from i in Mapper.Map<PropDefInfo[]>(_propertyServiceProxy.GetPropertyDefinitionInfosByEntityClassId(null, null))
                    where i.EntClassCtntSrcPropCfgArray != null
                    orderby i.PropDef.DispName
                    select i
                ).ToArray());
    }
}
