/*
 * Checks the lifecycle data source against the sample vault. Each state carries three separate
 * access lists, and each transition carries its user and group security and its custom job types,
 * in order. Describe renders an access entry as "Name: Op=Permission ...", listing only the
 * operations that entry holds.
 */
using System.Collections.Generic;
using System.Linq;
using MELDERIA.Vault.Config.Dump.Common;
using MELDERIA.Vault.Config.Dump.Common.DTO;
using Xunit;

namespace MELDERIA.Vault.Config.Dump.Tests.ADMS
{
    public class LifeCycleDefinitionsAreaDataSourceTests
    {
        private static IEnumerable<string> Describe(IEnumerable<AccessControlEntity> aces) =>
            aces.Select(a => a.UserGroup.Name + ": " + string.Join(" ", a.PermissionInfos.Select(p => $"{p.PermissionOperation}={p.Permission}")));

        [Fact]
        public void Request_GivesStatesWithTheirThreeAccessListsAndTransitionsWithSecurityAndJobTypes()
        {
            using (var session = AdmsSession.Open())
            {
                var definitions = session.Resolve<IAreaDataSource<LfCycDef[]>>().Request();

                Assert.Equal(new[] { "ReleaseProcess", "SimpleRelease" }, definitions.Select(d => d.Name));
                var release = definitions[0];
                Assert.Equal("Release Process", release.DisplayName);
                var released = release.StateArray.Single(s => s.DisplayName == "Released");
                Assert.Equal(new[] { "Engineering: Read=Allow Write=Deny Delete=Deny Download=Allow", "Administrators: Read=Allow Write=Allow Delete=Allow Download=Allow" }, Describe(released.Aces));
                // Link lists hold only some operations, for example Engineering has Read and Write
                // only, and users such as anna appear beside groups.
                Assert.Equal(new[] { "Engineering: Read=Allow Write=Deny", "anna: Read=Allow Download=Allow" }, Describe(released.ItemToFileLinkAces));
                Assert.Equal(new[] { "Design Team: Read=Allow Write=Deny", "Administrators: Read=Allow Write=Allow" }, Describe(released.ItemToFolderLinkAces));
                var toReleased = release.TransArray.Single(t => t.Id == 201);
                // Security keeps Deny entries as well as Allow ones, for example carla=Deny, and
                // mixes groups with users.
                Assert.Equal(new[] { "Administrators=Allow", "bjorn=Allow", "carla=Deny" }, toReleased.Security.Select(s => $"{s.UserGroup.Name}={s.Permission}"));
                // Job types are compared as an ordered sequence, so their order is part of what
                // the test checks.
                Assert.Equal(new[] { "MELDERIA.PublishPdf", "MELDERIA.PublishNeutral" }, toReleased.CustomJobTypes);
            }
        }
    }
}
