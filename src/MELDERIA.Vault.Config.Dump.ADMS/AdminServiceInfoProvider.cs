/*
 * Builds the admin snapshot DTO by pulling all users, groups and roles from the admin service.
 * Each web-service array is mapped to its DTO type with an AutoMapper instance that the
 * constructor creates once.
 */
using AutoMapper;
using MELDERIA.Vault.Config.Dump.Common;
using DTO = MELDERIA.Vault.Config.Dump.Common.DTO;
using WS = Autodesk.Connectivity.WebServices;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    internal class AdminServiceInfoProvider : IInfoProvider<DTO.AdminServiceInfo>
    {
        public AdminServiceInfoProvider(IAdminService<WS.UserInfo, WS.GroupInfo, WS.Role> adminService,
            AdminServiceInfoMapperFactory mapper)
        {
            this.AdminService = adminService;
            // The mapper is built once per provider, so its configuration cost is not paid on
            // every Get.
            Mapper = mapper.CreateMapper();
        }

        private IAdminService<WS.UserInfo, WS.GroupInfo, WS.Role> AdminService { get; }
        private IMapper Mapper { get; }

        public DTO.AdminServiceInfo Get()
        {
            // Users, groups and roles are fetched in that order, each through a separate service
            // call.
            return new DTO.AdminServiceInfo
            {
                UserInfos = Mapper.Map<DTO.UserInfo[]>(this.AdminService.GetAllUserInfos()),
                GroupInfos = Mapper.Map<DTO.GroupInfo[]>(this.AdminService.GetAllGroupInfos()),
                Roles = Mapper.Map<DTO.Role[]>(this.AdminService.GetAllRoles())
            };
        }
    }
}
