/*
 * Supplies the numbering-scheme area. It asks the entity-class provider which entity classes
 * apply, fetches all numbering schemes for each of them and maps the combined sequence to DTOs.
 * The mapper is created once in the constructor, and every Request re-queries both the supported
 * products and the schemes.
 */
using System;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using AutoMapper;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class NumberingSchemeAreaDataSource : IAreaDataSource<NumberingScheme[]>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NumberingSchemeAreaDataSource"/> class.
        /// </summary>
        /// <param name="numberingService">The numbering service.</param>
        /// <param name="mapperFactory">The mapper factory.</param>
        public NumberingSchemeAreaDataSource(INumberingServiceProxy numberingService, NumberingSchemeMapperFactory mapperFactory,
                                             NumberingSchemeEntityClassIdProvider numberingSchemeEntityClassIdProvider)
        {
            NumberingService = numberingService;
            NumberingSchemeEntityClassIdProvider = numberingSchemeEntityClassIdProvider;

            // Building the mapper here validates the numbering-scheme maps once, before any
            // Request.
            Mapper = mapperFactory.CreateMapper();
        }

        private INumberingServiceProxy NumberingService { get; }

        private NumberingSchemeEntityClassIdProvider NumberingSchemeEntityClassIdProvider { get; }

        private IMapper Mapper { get; }

        /// <inheritdoc />
        public NumberingScheme[] Request()
        {
            // Schemes are concatenated in the order the provider yields class ids, and a null
            // answer for a class counts as no schemes. For example, ids File and Item returning
            // two and null schemes give a two-element array.
            return Mapper.Map<NumberingScheme[]>(NumberingSchemeEntityClassIdProvider
                                                 .GetEntityClassIds()
                                                 .SelectMany(s => NumberingService.GetNumberingSchemes(s.Id, NumSchmType.All) ?? Array.Empty<NumSchm>()));
        }
    }
}
