/*
 * Builds an AutoMapper mapper that turns web service users, groups, knowledge vaults and roles
 * into the dump's DTO types. Every mapper built here shares the one injected profile resolver.
 */
using AutoMapper;
using WS = Autodesk.Connectivity.WebServices;
using DTO = MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal class AdminServiceInfoMapperFactory
    {
        public AdminServiceInfoMapperFactory(VaultProfileInfoMemberValueResolver vaultProfileInfoValueResolver)
        {
            VaultProfileInfoValueResolver = vaultProfileInfoValueResolver;
        }

        private VaultProfileInfoMemberValueResolver VaultProfileInfoValueResolver { get; }

        public IMapper CreateMapper()
        {
            // UserInfo.Groups and the role's IsSys and Descr are ignored, so mapping leaves them
            // unset and validation does not flag them.
            var config = new MapperConfiguration(cfg =>
            {
                // User
                cfg.CreateMap<WS.UserInfo, DTO.UserInfo>()
                    .ForMember(d => d.Groups, s => s.Ignore());
                // First and last names come through the profile resolver, keyed by the destination
                // property name.
                cfg.CreateMap<WS.User, DTO.User>()
                    .ForMember(t => t.IsActive, s => s.MapFrom(p => p.IsAct))
                    .ForMember(d => d.FirstName, s =>
                        s.MapFrom(VaultProfileInfoValueResolver, f => nameof(f.FirstName)))
                    .ForMember(t => t.LastName, s =>
                        s.MapFrom(VaultProfileInfoValueResolver, f => nameof(f.LastName)));

                // Group
                cfg.CreateMap<WS.GroupInfo, DTO.GroupInfo>();
                // Other members map by matching names, so only the active flag needs an explicit
                // source, IsAct.
                cfg.CreateMap<WS.Group, DTO.Group>()
                    .ForMember(d => d.IsActive, s => s.MapFrom(p => p.IsAct));

                // Knowledge Vault
                cfg.CreateMap<WS.KnowledgeVault, DTO.KnowledgeVault>();

                // Role
                cfg.CreateMap<WS.Role, DTO.Role>()
                    .ForMember(d => d.IsSys, s => s.Ignore())
                    .ForMember(d => d.Descr, s => s.Ignore());
            });
            // Validation throws at build time if any destination member is left unmapped without
            // an Ignore.
            config.AssertConfigurationIsValid();
            // The configuration is rebuilt and revalidated on each call, so every call returns a
            // new mapper.
            return config.CreateMapper();
        }
    }
}
