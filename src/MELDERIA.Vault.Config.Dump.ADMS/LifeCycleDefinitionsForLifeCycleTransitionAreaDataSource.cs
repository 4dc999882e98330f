/*
 * Supplies the lifecycle-definition area: it fetches every definition from the lifecycle service,
 * maps it to DTOs with the factory-built mapper and sorts by name. The mapper is built once in the
 * constructor, and its state and transition maps call services while each Request maps.
 */
using System.Linq;
using AutoMapper;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;


namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class LifeCycleDefinitionsForLifeCycleTransitionAreaDataSource : IAreaDataSource<LfCycDef[]>
    {
        /// <summary>
        /// Used only by Request to fetch the raw definitions.
        /// </summary>
        private readonly ILifeCycleServiceProxy _lifeCycleServiceProxy;

        private IMapper Mapper { get; }
        /// <summary>
        /// Initializes a new instance of the <see cref="LifeCycleDefinitionsForLifeCycleTransitionAreaDataSource"/> class.
        /// </summary>
        /// <param name="lifeCycleServiceProxy">The life cycle service proxy.</param>
        /// <param name="mapperFactory">The mapper factory.</param>
        public LifeCycleDefinitionsForLifeCycleTransitionAreaDataSource(ILifeCycleServiceProxy lifeCycleServiceProxy, LfCycDefMapperFactory mapperFactory)
        {
            _lifeCycleServiceProxy = lifeCycleServiceProxy;

            // CreateMapper validates its configuration, so a mapping error surfaces here when the
            // data source is constructed.
            Mapper = mapperFactory.CreateMapper();
        }

        /// <inheritdoc />
        public LfCycDef[] Request()
        {
            // The sort uses the mapped DTO's Name with the default string comparer, e.g.
            // definitions named B and A come back as A, B.
            return Mapper.Map<LfCycDef[]>(_lifeCycleServiceProxy.GetAllLifeCycleDefinitions())
                         .OrderBy(lf => lf.Name)
                         .ToArray();
        }
    }
}
