/*
 * Builds an AutoMapper mapper that turns Vault web-service lifecycle types (categories,
 * definitions, states and transitions) into the shared DTO types. Abbreviated source members such
 * as DispName, DispOrder and IsDflt are renamed into the DTO's members. The access-control and
 * job-type members are filled by calling the lifecycle service, the user-group provider factory
 * and the transition job-type provider factory inside the MapFrom expressions. Because those calls
 * sit in the mapping expressions, service requests happen for each state or transition at Map
 * time, not when CreateMapper runs. The configuration is validated before the mapper is handed
 * out.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using AutoMapper;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using Cat = Autodesk.Connectivity.WebServices.Cat;
using LfCycDef = Autodesk.Connectivity.WebServices.LfCycDef;
using LfCycState = Autodesk.Connectivity.WebServices.LfCycState;
using LfCycTrans = Autodesk.Connectivity.WebServices.LfCycTrans;
using DTO = MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    /// <summary>
    /// Holds the services the mapping expressions need, so every mapper it creates calls back into
    /// this instance's proxies while mapping.
    /// </summary>
    public class LfCycDefMapperFactory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LfCycDefMapperFactory"/> class.
        /// </summary>
        /// <param name="lifeCycleServiceProxy">The life cycle service proxy.</param>
        /// <param name="userGroupProviderFactory">The user group provider factory.</param>
        public LfCycDefMapperFactory(ILifeCycleServiceProxy lifeCycleServiceProxy,
                                     IProviderFactory<IUserGroup> userGroupProviderFactory,
                                     ITransitionJobTypesProviderFactory transitionJobTypesProviderFactory)
        {
            // Arguments are stored without null checks, so a null dependency only fails later,
            // when a mapped state or transition first uses it.
            LifeCycleService = lifeCycleServiceProxy;
            UserGroupProviderFactory = userGroupProviderFactory;
            TransitionJobTypesProviderFactory = transitionJobTypesProviderFactory;
        }

        private ILifeCycleServiceProxy LifeCycleService { get; }

        private ITransitionJobTypesProviderFactory TransitionJobTypesProviderFactory { get; }
        
        private IProviderFactory<IUserGroup> UserGroupProviderFactory { get; }

        /// <summary>
        /// Creates the mapper.
        /// </summary>
        public IMapper CreateMapper()
        {
            // The configuration lambda closes over this instance, so the private Get*Aces helpers
            // and TransitionJobTypesProviderFactory are reached from every mapping it defines.
            var config = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<Cat, DTO.Cat>();
                // Only DispName needs an explicit source; the remaining DTO members are matched by
                // identical names, which the validation below checks.
                cfg.CreateMap<LfCycDef, DTO.LfCycDef>().ForMember(dest => dest.DisplayName, expr => { expr.MapFrom(src => src.DispName); });

                // Each mapped state triggers three ACL requests, one for each ACE collection, all
                // keyed by the state's Id.
                cfg.CreateMap<LfCycState, DTO.LfCycState>()
                   .ForMember(dest => dest.DisplayName, expr => { expr.MapFrom(src => src.DispName); })
                   .ForMember(dest => dest.DisplayOrder, expr => { expr.MapFrom(src => src.DispOrder); })
                   .ForMember(dest => dest.IsDefault, expr => { expr.MapFrom(src => src.IsDflt); })
                   .ForMember(dest => dest.Aces, expr => { expr.MapFrom(a => GetStateAces(a)); })
                   .ForMember(dest => dest.ItemToFileLinkAces, expr => { expr.MapFrom(a => GetStateItemToFileLinkAces(a)); })
                   .ForMember(dest => dest.ItemToFolderLinkAces, expr => { expr.MapFrom(a => GetStateItemToFolderLinkAces(a)); });

                // A new job-types provider is created for every transition mapped, then queried
                // with that transition's Id.
                cfg.CreateMap<LfCycTrans, DTO.LfCycTrans>()
                   .ForMember(dest => dest.Security, expr => expr.MapFrom(a => GetTransitionAces(a)))
                   .ForMember(dest => dest.CustomJobTypes, exp => exp.MapFrom(t => TransitionJobTypesProviderFactory.CreateJobTypesProvider()
                                                                                                                    .GetJobTypesForTransition(t.Id)));
            });

            // Throws if any destination member of the maps above has no source, so a new DTO
            // property without a matching name or ForMember breaks CreateMapper instead of being
            // left empty.
            config.AssertConfigurationIsValid();

            return config.CreateMapper();
        }
        
        /// <summary>
        /// Makes one service request per transition and converts each returned entry;
        /// UserGroupProviderFactory.Get() sits inside the Select lambda, so it is called once per
        /// entry rather than once per transition.
        /// </summary>
        private IReadOnlyCollection<TransitionAccessControlEntity> GetTransitionAces(LfCycTrans trans)
        {
            return LifeCycleService.GetTransitionACEsByTransitionId(trans.Id).Select(a => a.ToTransitionAccessControlEntity(UserGroupProviderFactory.Get())).ToArray();
        }

        /// <summary>
        /// Converts the whole ACL returned for the state in one call, with a single provider taken
        /// from the factory.
        /// </summary>
        private IReadOnlyCollection<AccessControlEntity> GetStateAces(LfCycState state)
        {
            return LifeCycleService.GetStateACLByLifeCycleStateId(state.Id).ToAccessControlEntity(UserGroupProviderFactory.Get());
        }

        private IReadOnlyCollection<AccessControlEntity> GetStateItemToFileLinkAces(LfCycState state)
        {
            // Same pattern as GetStateAces, but for the state's item-to-file link ACL.
            return LifeCycleService.GetItemToFileLinkACLByLifeCycleStateId(state.Id).ToAccessControlEntity(UserGroupProviderFactory.Get());
        }

        private IReadOnlyCollection<AccessControlEntity> GetStateItemToFolderLinkAces(LfCycState state)
        {
            // Fills ItemToFolderLinkAces from GetFolderFileACLByLifeCycleStateId, using the same
            // per-state conversion as the two helpers above.
            return LifeCycleService.GetFolderFileACLByLifeCycleStateId(state.Id).ToAccessControlEntity(UserGroupProviderFactory.Get());
        }
    }
}
