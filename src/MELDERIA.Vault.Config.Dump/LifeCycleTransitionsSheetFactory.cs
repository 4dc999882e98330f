/*
 * Produces the LifeCycleDefinitionTransitions worksheet: one row per transition of every life
 * cycle definition, with its two end states resolved. LfCycDefTransitionsRowDataProvider requests
 * the definitions, walks each TransArray, looks up the from and to states by id in the same
 * definition's StateArray, and sorts the resulting rows by transition id.
 * LfCycDefTransitionsAreaRowColumnProvider describes the fourteen columns read from each row.
 * LifeCycleTransitionsSheet binds both providers to a worksheet with fixed titles, and the factory
 * creates it only for VaultWorkGroup, returning SheetNull otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELDERIA.Vault.Config.Dump
{
    using Common;
    using IoC;
    using DTO = Common.DTO;
    using Common.Excel;

    ///////////////////////////////////////////////////////
    // values provider for LifecycleDefinitionTransitions sheet rows
    public class LfCycDefTransitionsAreaRowColumnProvider : IAreaRowColumnProvider<DTO.LfCycDefTransitionsInfo>
    {
        // columns
        public IEnumerable<IAreaColumnValueProvider<DTO.LfCycDefTransitionsInfo>> GetColumns()
        {
            // Columns are yielded lazily in this order; each lambda is applied later to a row
            // built by LfCycDefTransitionsRowDataProvider.
            yield return CreateColumn(
                "Id", 5, info => info.LfCycTrans.Id
            );

            yield return CreateColumn(
                "LifeCycleDefinition", 47, info => info.LfCycDef.DisplayName
            );

            // From State and To State read the state objects resolved when the row was built, so
            // the sheet shows display names rather than the raw FromId and ToId.
            yield return CreateColumn(
                "From State", 16, info => info.FromState.DisplayName
            );

            yield return CreateColumn(
                "To State", 16, info => info.ToState.DisplayName
            );

            yield return CreateColumn(
                "Revision Bump", 16, info => info.LfCycTrans.Bump
            );

            yield return CreateColumn(
                "Child state", 16,
                info => info.LfCycTrans.CldState
            );

            yield return CreateColumn(
                "Child obsolete state", 16,
                info => info.LfCycTrans.CldObsState
            );

            yield return CreateColumn(
                "Enforce Content state", 16,
                info => info.LfCycTrans.CtntState
            );

            yield return CreateColumn(
                "Item File link state", 16,
                info => info.LfCycTrans.ItemFileLnkState
            );

            yield return CreateColumn(
                "Item File link uptodate", 16,
                info => info.LfCycTrans.ItemFileLnkUptodate
            );

            yield return CreateColumn(
                "Sync Prop Options", 16,
                info => info.LfCycTrans.SyncPropOption
            );

            yield return CreateColumn(
                "Transition bases security", 16,
                info => info.LfCycTrans.TransBasedSec
            );

            yield return CreateColumn(
                "Security", 16,
                info => info.LfCycTrans.Security.RenderAces()
            );

            // Each job type is wrapped in single quotes and the results are joined with a comma
            // and a space: job types A and B give 'A', 'B', and an empty list gives an empty
            // string.
            yield return CreateColumn(
                "Custom JobTypes", 16,
                info => string.Join(", ", info.LfCycTrans.CustomJobTypes.Select(j => "'" + j + "'"))
            );
        }

        /// <summary>
        /// Same helper shape as in the states provider, fixed to LfCycDefTransitionsInfo so the
        /// lambdas above are typed against the transition row.
        /// </summary>
        private static IAreaColumnValueProvider<DTO.LfCycDefTransitionsInfo> CreateColumn(string header, double width, Func<DTO.LfCycDefTransitionsInfo, object> getObjectFromRowDataFunc)
        {
            return AreaColumnValueProvider.CreateColumn(
                header, width, getObjectFromRowDataFunc
            );
        }
    }

    // values provider for LifecycleDefinitionTransitions sheet row
    public class LfCycDefTransitionsRowDataProvider : IAreaRowDataProvider<DTO.LfCycDefTransitionsInfo>
    {
        public LfCycDefTransitionsRowDataProvider(
            IAreaDataSource<DTO.LfCycDef[]> dataSource
        )
        {
            DataSource = dataSource;
        }

        IAreaDataSource<DTO.LfCycDef[]> DataSource { get; }

        public IEnumerable<DTO.LfCycDefTransitionsInfo> GetRows()
        {
            // OrderBy is stable and buffers every row on first enumeration, so transitions that
            // share an id keep definition order; each new enumeration of the result calls Request
            // again.
            return GetTransitionInfos().OrderBy(t => t.LfCycTrans.Id);
        }
        private IEnumerable<DTO.LfCycDefTransitionsInfo> GetTransitionInfos()
        {
            // A null result from Request is replaced by an empty array, giving an empty sheet body
            // instead of an exception in the foreach.
            var lifeCycleDefinitions = DataSource.Request() 
                ?? new DTO.LfCycDef[0];
            foreach (var lfCycDef in lifeCycleDefinitions)
            {
                // Definitions with a null TransArray add no rows.
                var transitions = lfCycDef.TransArray ?? new DTO.LfCycTrans[0];
                foreach (var lfCycTrans in transitions)
                {
                    // First throws InvalidOperationException when no state in this definition has
                    // the transition's FromId or ToId, so both ends must be states of the same
                    // definition; StateArray must also be non-null whenever TransArray has
                    // entries.
                    var fromState = lfCycDef.StateArray
                        .First(f => f.Id == lfCycTrans.FromId);
                    var toState = lfCycDef.StateArray
                        .First(f => f.Id == lfCycTrans.ToId);
                    // Because GetRows sorts the sequence, a failed lookup on any transition aborts
                    // the whole enumeration rather than returning a partial list.
                    yield return new DTO.LfCycDefTransitionsInfo(
                        lfCycDef, lfCycTrans,
                        fromState, toState
                    );
                }
            }
        }
    }
    

    // DataSourceSheet for life cycle definition transitions
    public class LifeCycleTransitionsSheet : DataSourceSheetBase<DTO.LfCycDefTransitionsInfo>
    {
        public LifeCycleTransitionsSheet(
            IExcelSheet sheet,
            IAreaRowDataProvider<DTO.LfCycDefTransitionsInfo> rowDataProvider,
            IAreaRowColumnProvider<DTO.LfCycDefTransitionsInfo> rowColumnProvider
        ) : base(
            sheet: sheet,
            description: "Vault LifeCycle Transitions",
            header: "Transition ids ordered by transition id",
            rowDataProvider: rowDataProvider,
            rowColumnProvider: rowColumnProvider
        )
        {
        }
    }

    public class LifeCycleTransitionsSheetFactory :
        VaultSheetFactoryBase<DTO.LfCycDefTransitionsInfo>, ISheetFactory
    {
        // constr
        public LifeCycleTransitionsSheetFactory(
            IVaultProductSupportVerifier vaultProductSupportVerifier, 
            IExcelSheetSetup sheetSetup,
            IAreaRowColumnProvider<DTO.LfCycDefTransitionsInfo> rowColumnProvider,
            IAreaRowDataProvider<DTO.LfCycDefTransitionsInfo> dataRowProvider
        ) : base(
            vaultProductSupportVerifier, // supported only by VaultWorkGroup
            sheetSetup, 
            rowColumnProvider, 
            dataRowProvider,
            3
        )
        {
        }

        public ISheet Create(
            IExcelWorkbook workbook
        )
        {
            // The support check comes first, so when VaultWorkGroup is not supported no worksheet
            // is added and the caller receives a SheetNull.
            if (!VaultProductSupportVerifier
                .IsProductSupported(VaultProduct.VaultWorkGroup)
            )
                return new SheetNull();
            return new LifeCycleTransitionsSheet(
                workbook.AddWorkSheet(
                    sheetName: "LifeCycleDefinitionTransitions",
                    excelSheetSetup: SheetSetup
                ),
                rowDataProvider: RowDataProvider,
                rowColumnProvider: RowColumnProvider
            );
        }
    }

    public class LifeCycleTransitionsSheetFactoryClassRegister : ISheetFactoryClassRegister
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Binds the transition row and column provider interfaces to the concrete classes
            // above, so the factory's constructor parameters resolve to these implementations.
            containerRegistry
                .Register<
                    IAreaRowDataProvider<DTO.LfCycDefTransitionsInfo>,
                    LfCycDefTransitionsRowDataProvider
                >();
            containerRegistry
                .Register<
                    IAreaRowColumnProvider<DTO.LfCycDefTransitionsInfo>,
                    LfCycDefTransitionsAreaRowColumnProvider
                >();
        }
    }
}
