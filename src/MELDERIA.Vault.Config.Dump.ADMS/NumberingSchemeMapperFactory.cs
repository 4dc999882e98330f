/*
 * Builds a mapper from Vault numbering-scheme web-service types to the DTOs. Each concrete field
 * type has its own same-named map, and a base map for NumSchmField includes them all. Because of
 * that, a scheme's field list, typed as the base class, is mapped by each element's runtime type
 * into the matching DTO subclass instead of being cut down to the base DTO. The aliases at the top
 * point the short names at the DTO types, so WebServices-qualified names are the sources and
 * unqualified names are the destinations. The configuration is checked before the mapper is
 * returned.
 */
using Autodesk.Connectivity.WebServices;
using AutoMapper;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using WebServices = Autodesk.Connectivity.WebServices;
using AutogenField = MELDERIA.Vault.Config.Dump.Common.DTO.AutogenField;
using ComplexField = MELDERIA.Vault.Config.Dump.Common.DTO.ComplexField;
using DelimField = MELDERIA.Vault.Config.Dump.Common.DTO.DelimField;
using FixedTxtField = MELDERIA.Vault.Config.Dump.Common.DTO.FixedTxtField;
using FreeTxtField = MELDERIA.Vault.Config.Dump.Common.DTO.FreeTxtField;
using NumSchm = MELDERIA.Vault.Config.Dump.Common.DTO.NumberingScheme;
using PredefListField = MELDERIA.Vault.Config.Dump.Common.DTO.PredefListField;
using WkgrpLabelField = MELDERIA.Vault.Config.Dump.Common.DTO.WkgrpLabelField;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class NumberingSchemeMapperFactory
    {
        public IMapper CreateMapper()
        {
            var config = new MapperConfiguration(cfg =>
            {
                // The NumSchm alias names the DTO NumberingScheme, so this maps the web-service
                // scheme to it by matching member names.
                cfg.CreateMap<WebServices.NumSchm, NumSchm>();
                cfg.CreateMap<WebServices.AutogenField, AutogenField>();
                cfg.CreateMap<WebServices.ComplexField, ComplexField>();
                cfg.CreateMap<WebServices.DelimField, DelimField>();
                cfg.CreateMap<WebServices.FixedTxtField, FixedTxtField>();
                cfg.CreateMap<WebServices.FreeTxtField, FreeTxtField>();
                cfg.CreateMap<WebServices.PredefListField, PredefListField>();
                cfg.CreateMap<WebServices.WkgrpLabelField, WkgrpLabelField>();

                // Include needs a map for each derived pair, which is why the seven maps above
                // exist; a field type reaching this map without its own Include is mapped as the
                // base DTO.
                cfg.CreateMap<WebServices.NumSchmField, Common.DTO.NumSchmField>()
                   .Include<WebServices.AutogenField, AutogenField>()
                   .Include<WebServices.ComplexField, ComplexField>()
                   .Include<WebServices.DelimField, DelimField>()
                   .Include<WebServices.FixedTxtField, FixedTxtField>()
                   .Include<WebServices.FreeTxtField, FreeTxtField>()
                   .Include<WebServices.PredefListField, PredefListField>()
                   .Include<WebServices.WkgrpLabelField, WkgrpLabelField>();
            });

            // Fails at creation if any DTO member, base or derived, lacks a source of the same
            // name.
            config.AssertConfigurationIsValid();

            return config.CreateMapper();
        }
    }
}
