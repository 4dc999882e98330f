/*
 * Serves as an AutoMapper member resolver that fills a User's first or last name from profile
 * attributes. It chooses which name to fill from the source member name and reads it through the
 * factory's cached provider.
 */
using System;
using AutoMapper;
using MELDERIA.Vault.Config.Dump.Common.DTO;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal class VaultProfileInfoMemberValueResolver : IMemberValueResolver<Autodesk.Connectivity.WebServices.User, User, string, string>
    {
        private UserNameFromProfileAttributeProviderFactory UserNameFromProfileAttributeProviderFactory { get; }

        public VaultProfileInfoMemberValueResolver(UserNameFromProfileAttributeProviderFactory userNameFromProfileAttributeProviderFactory)
        {
            UserNameFromProfileAttributeProviderFactory = userNameFromProfileAttributeProviderFactory;
        }

        public string Resolve(Autodesk.Connectivity.WebServices.User source, User destination, string sourceMember, string destMember, ResolutionContext context)
        {
            // Lookups pass failIfNotFound as false, so a user without the attribute maps to an
            // empty string instead of failing the mapping.
            switch (sourceMember)
            {
                case nameof(User.FirstName):
                    return UserNameFromProfileAttributeProviderFactory.Get().GetFirstName(source.Id, false);
                case nameof(User.LastName):
                    return UserNameFromProfileAttributeProviderFactory.Get().GetLastName(source.Id, false);
            }
            // Any source member other than FirstName or LastName throws.
            throw new InvalidOperationException($"'{sourceMember}' is unsupported for 'sourceMember");
        }
    }
}
