/*
 * Exposes three CategoryService reads through ICategoryServiceProxy: category configurations
 * filtered by behavior names, the categories of an entity class, and that class's category rule
 * set. Each read passes its arguments unchanged in a lambda to InvokeServiceMethod, together with
 * its own name.
 */
using System;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using MELDERIA.Vault.Utility;

namespace MELDERIA.Vault.Config.Dump.ADMS
{
    public class CategoryServiceProxy : ServiceProxyBase<CategoryService>, ICategoryServiceProxy
    {
        public CategoryServiceProxy(Func<Connection> connectionFunc) : base(connectionFunc)
        {
        }

        /// <summary>
        /// getAssignableOnly and behClassNames go straight to the service, and nothing here checks
        /// for null or empty arrays.
        /// </summary>
        public CatCfg[] GetCategoryConfigurationsByBehaviorNames(string entityClassId, bool getAssignableOnly, string[] behClassNames)
        {
            return InvokeServiceMethod(s => s.GetCategoryConfigurationsByBehaviorNames(entityClassId, getAssignableOnly, behClassNames), nameof(GetCategoryConfigurationsByBehaviorNames));
        }

        public Cat[] GetCategoriesByEntityClassId(string entityClassId, bool getAssignableOnly)
        {
            return InvokeServiceMethod(s => s.GetCategoriesByEntityClassId(entityClassId, getAssignableOnly), nameof(GetCategoriesByEntityClassId));
        }

        public CatRuleSetCfg GetCategoryRuleSetConfiguration(string entityClassId)
        {
            return InvokeServiceMethod(s => s.GetCategoryRuleSetConfiguration(entityClassId), nameof(GetCategoryRuleSetConfiguration));
        }

        protected override CategoryService GetService(Connection connection)
        {
            return connection.WebServiceManager.CategoryService;
        }
    }
}
