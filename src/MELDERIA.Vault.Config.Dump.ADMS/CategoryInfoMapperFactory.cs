/*
 * Builds an AutoMapper mapper from the web-service Cat type to the DTO Cat type.
 */
using WS = Autodesk.Connectivity.WebServices;
using DTO = MELDERIA.Vault.Config.Dump.Common.DTO;
using AutoMapper;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class CategoryInfoMapperFactory
    {
        public IMapper CreateMapper()
        {
            var config = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<WS.Cat, DTO.Cat>();
            });
            // Validation throws at creation if any DTO Cat member has no matching source, rather
            // than leaving it unset later.
            config.AssertConfigurationIsValid();
            return config.CreateMapper();
        }
    }
}
