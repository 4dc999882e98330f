/*
 * Builds an AutoMapper mapper that copies content sources, and entity-class content-source
 * property configurations, from the web service types into the same-named Common.DTO types by
 * member-name convention.
 */
using AutoMapper;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class CtntSrcMapperFactory
    {
        public IMapper CreateMapper()
        {
            var config = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<Autodesk.Connectivity.WebServices.EntClassCtntSrcPropCfg, EntClassCtntSrcPropCfg>();
                cfg.CreateMap<Autodesk.Connectivity.WebServices.CtntSrcPropDef, CtntSrcPropDef>();
                cfg.CreateMap<Autodesk.Connectivity.WebServices.CtntSrc, Common.DTO.CtntSrc>();
            });
            // Fails fast if any DTO member has no matching source member.
            config.AssertConfigurationIsValid();
            return config.CreateMapper();
        }
    }
}
