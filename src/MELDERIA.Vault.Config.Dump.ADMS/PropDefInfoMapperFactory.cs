/*
 * Builds a validated mapper from Vault property-definition web-service types to the shared DTOs,
 * matching every member by name.
 */
using Autodesk.Connectivity.WebServices;
using AutoMapper;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class PropDefInfoMapperFactory
    {
        public IMapper CreateMapper()
        {
            var config = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<PropDefInfo, Common.DTO.PropDefInfo>();
                cfg.CreateMap<PropDef, Common.DTO.PropDef>();
                cfg.CreateMap<EntClassCtntSrcPropCfg, Common.DTO.EntClassCtntSrcPropCfg>();
                cfg.CreateMap<CtntSrcPropDef, Common.DTO.CtntSrcPropDef>();
            });
            
            // Throws at creation if any DTO member has no same-named source member.
            config.AssertConfigurationIsValid();

            return config.CreateMapper();
        }
    }
}
