// Stand-in for the vault's client library's web service manager: the services of one logged-in
// connection, all answering from the vault data file that the login loaded.
using Autodesk.Connectivity.WebServices;
using StandIn.VaultServer;

namespace Autodesk.Connectivity.WebServicesTools
{
    public class WebServiceManager
    {
        internal WebServiceManager(Session session)
        {
            Session = session;
            AdminService = new AdminService(session);
            BehaviorService = new BehaviorService(session);
            CategoryService = new CategoryService(session);
            InformationService = new InformationService(session);
            LifeCycleService = new LifeCycleService(session);
            NumberingService = new NumberingService(session);
            PropertyService = new PropertyService(session);
        }

        internal Session Session { get; }

        public AdminService AdminService { get; }
        public BehaviorService BehaviorService { get; }
        public CategoryService CategoryService { get; }
        public InformationService InformationService { get; }
        public LifeCycleService LifeCycleService { get; }
        public NumberingService NumberingService { get; }
        public PropertyService PropertyService { get; }
    }
}
