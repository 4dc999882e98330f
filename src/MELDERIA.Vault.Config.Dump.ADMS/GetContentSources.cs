/*
 * Reads the server configuration through the admin service proxy and converts its content source
 * array into CtntSrc DTOs, using a mapper built once in the constructor.
 */
using AutoMapper;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    using Common.DTO;

    public class GetContentSources 
    {
        private readonly IAdminServiceProxy _adminServiceProxy;
        private IMapper Mapper { get; }

        public GetContentSources(IAdminServiceProxy adminServiceProxy, CtntSrcMapperFactory mapperFactory)
        {
            _adminServiceProxy = adminServiceProxy;
            Mapper = mapperFactory.CreateMapper();
        }

        public CtntSrc[] Request()
        {
            var serverSettings = _adminServiceProxy.GetServerConfiguration();

            return Mapper.Map<CtntSrc[]>(serverSettings.CtntSrcArray);
        }
    }
}
