/*
 * Turns the life cycle definitions from a data source into one row per state, and describes the
 * columns that read each row. LfCycDefStateAreaRowColumnProvider yields twelve column descriptors,
 * each pairing a header and a width with a lambda over a LfCycDefStateInfo.
 * LfCycDefStateAreaRowDataProvider flattens every definition's StateArray into LfCycDefStateInfo
 * pairs and sorts them by state id. Both classes work on the same row type, so each column lambda
 * can be applied to each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELDERIA.Vault.Config.Dump
{
    using Common;
    using DTO = Common.DTO;

    ///////////////////////////////////////////////////////
    // values provider for LifecycleStates sheet rows
    public class LfCycDefStateAreaRowColumnProvider : IAreaRowColumnProvider<DTO.LfCycDefStateInfo>
    {
        // columns
        public IEnumerable<IAreaColumnValueProvider<DTO.LfCycDefStateInfo>> GetColumns()
        {
            // Columns are produced lazily in this yield order, each through the shared
            // CreateColumn helper; the lambdas themselves run later, once per row.
            yield return CreateColumn(
                "Id", 5, info => info.LfCycState.Id
            );

            // The definition name comes from the parent definition kept in the row, so states of
            // different definitions can still be told apart after flattening and sorting.
            yield return CreateColumn(
                "LifeCycleDefinition", 47, info => info.LfCycDef.DisplayName
            );

            yield return CreateColumn(
                "State DisplayName", 20, info => info.LfCycState.DisplayName
            );

            yield return CreateColumn(
                "Released State", 16, info => info.LfCycState.ReleasedState
            );

            yield return CreateColumn(
                "Obsolete State", 16, info => info.LfCycState.ObsoleteState
            );

            yield return CreateColumn(
                "Default State", 16, info => info.LfCycState.IsDefault
            );

            yield return CreateColumn(
                "RestrictPurgeOption", 21, info => info.LfCycState.RestrictPurgeOption
            );

            yield return CreateColumn(
                "ItemFileSecMode", 21, info => info.LfCycState.ItemFileSecMode
            );

            yield return CreateColumn(
                "FolderFileSecMode", 21, info => info.LfCycState.FolderFileSecMode
            );

            // The three security columns pass an ACE collection through RenderAces, so each column
            // yields one cell value per state.
            yield return CreateColumn(
                "State Security", 21, info => info.LfCycState.Aces.RenderAces()
            );

            yield return CreateColumn(
                "Item file link Security", 21, info => info.LfCycState.ItemToFileLinkAces.RenderAces()
            );

            yield return CreateColumn(
                "Folder files Security", 21, info => info.LfCycState.ItemToFolderLinkAces.RenderAces()
            );
        }

        /// <summary>
        /// Narrows AreaColumnValueProvider.CreateColumn to this row type, so the lambdas above are
        /// typed against LfCycDefStateInfo without casts and their results are returned as object.
        /// </summary>
        private static IAreaColumnValueProvider<DTO.LfCycDefStateInfo> CreateColumn(string header, double width, Func<DTO.LfCycDefStateInfo, object> getObjectFromRowDataFunc)
        {
            return AreaColumnValueProvider.CreateColumn(
                header, width, getObjectFromRowDataFunc
            );
        }
    }

    // values provider for LifecycleStates sheet row
    public class LfCycDefStateAreaRowDataProvider : IAreaRowDataProvider<DTO.LfCycDefStateInfo>
    {
        public LfCycDefStateAreaRowDataProvider(
            IAreaDataSource<DTO.LfCycDef[]> dataSource
        )
        {
            DataSource = dataSource;
        }
        
        /// <summary>
        /// Kept for the provider's lifetime; Request is called on it each time the rows are
        /// enumerated, not in the constructor.
        /// </summary>
        IAreaDataSource<DTO.LfCycDef[]> DataSource { get; }

        public IEnumerable<DTO.LfCycDefStateInfo> GetRows()
        {
            // OrderBy is stable and buffers the whole flattened sequence on first enumeration, so
            // states with equal ids keep the order of their definitions in the source array.
            return GetStateInfos().OrderBy(l => l.LfCycState.Id);
        }
        private IEnumerable<DTO.LfCycDefStateInfo> GetStateInfos()
        {
            var lifeCycleDefinitions = DataSource.Request();
            foreach (var lfCycDef in lifeCycleDefinitions)
            {
                // A definition with a null StateArray contributes no rows instead of throwing in
                // the inner loop.
                var states = lfCycDef.StateArray ?? new DTO.LfCycState[0];
                foreach (var state in states)
                    yield return new DTO.LfCycDefStateInfo(
                        lfCycDef, state
                    );
            }
        }
    }
}
