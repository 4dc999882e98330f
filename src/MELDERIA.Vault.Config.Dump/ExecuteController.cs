/*
 * Runs one export: it logs in through the resolved ADMS and continues only if the login succeeds.
 * It then registers the post-login modules and sheet factories, picks an output filename source
 * and starts the export task. The ADMS instance is disposed when Execute leaves the using block,
 * including the early return after a failed login.
 */
using System.Collections.Generic;
using System.Linq;
using MELDERIA.IoC;
using MELDERIA.LinqExtensions;
using MELDERIA.Vault.Config.Dump.Common;

namespace MELDERIA.Vault.Config.Dump
{
    public class ExecuteController
    {
        public void Execute(IReadOnlyCollection<string> args, IContainerExtension containerExtension, string productName)
        {
            using (var adms = containerExtension.Resolve<IADMS>())
            {
                if (!adms.Login(productName)) return;

                // These registrations take the ADMS instance, so they run only after Login has
                // succeeded.
                containerExtension.Resolve<IEnumerable<IModule<IADMS>>>().ForEach(m => m.RegisterTypes(containerExtension, adms));
                containerExtension.RegisterSheetFactories(adms);

                var workbookFactory = containerExtension.Resolve<IWorkbookFactory>();
                // A path given as the first argument is the output file.
                var outputFilename = args.Count > 0 ? new GetOutputFilenameFixedPath(args.First()) : containerExtension.Resolve<IGetOutputFilename>();

                // Everything this call needs was registered above, so it must stay after
                // RegisterSheetFactories.
                containerExtension.Resolve<RunExportInTask>().RunAsTask(adms, workbookFactory, outputFilename, productName);
            }
        }
    }
}
