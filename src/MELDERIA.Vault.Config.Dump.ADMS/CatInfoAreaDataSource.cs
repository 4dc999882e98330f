/*
 * Asks the category service proxy for categories, passing a null entity class and false, and maps
 * the returned array into Cat DTOs. Request makes a fresh service call every time it runs.
 */
using AutoMapper;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class CatInfoAreaDataSource : IAreaDataSource<Cat[]>
    {
        public CatInfoAreaDataSource(ICategoryServiceProxy categoryServiceProxy, CategoryInfoMapperFactory mapperFactory)
        {
            CategoryServiceProxy = categoryServiceProxy;
            // The mapper is built once here, so each Request reuses it.
            Mapper = mapperFactory.CreateMapper();
        }

        private ICategoryServiceProxy CategoryServiceProxy { get; }
        private IMapper Mapper { get; }

        public Cat[] Request()
        {
            return Mapper.Map<Cat[]>(
                CategoryServiceProxy.GetCategoriesByEntityClassId(null, false));
        }
    }
}
