/*
 * Gives callers one shared helper for host operations. Each public method passes its typed request
 * and one HostServiceActions value to the inherited SendRequest and returns the typed reply
 * unchanged. The Service override returns Services.Commapi. The class has no field besides the
 * lazily created singleton, so its methods can be called in any order.
 */
using Common.Constants;
using Common.Message.HostMessages;
using CTMS.Constants;
using Framework.Definitions;
using RestSharp;
using System.Threading;


namespace CommunicationHelper
{
    public class HostManagementHelper : CommunicationHelperBase
    {
        private static HostManagementHelper _instance;

        /// <summary>
        /// Private and empty, so Instance is the only way to obtain a helper.
        /// </summary>
        private HostManagementHelper()
        {

        }

        /// <summary>
        /// Lazy singleton, like the other helpers. When two threads read it first at once, only
        /// the first instance stored is kept, and both get it.
        /// </summary>
        public static HostManagementHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    // A helper built by a thread that loses this exchange is never stored and is
                    // dropped.
                    Interlocked.CompareExchange(ref _instance, new HostManagementHelper(), null);
                }
                return _instance;
            }
        }
        public SearchHostRes SearchHosts(SearchHostReq request)
        {
            var response = SendRequest<SearchHostRes>(request, HostServiceActions.SearchHosts);

            return response;
        }

       

        /// <summary>
        /// The action value, not the method name, picks the operation, so GetAllHosts sends
        /// FetchAll and GetHost sends Fetch.
        /// </summary>
        public FetchAllHostRes GetAllHosts(FetchAllHostReq request)
        {
            var response = SendRequest<FetchAllHostRes>(request, HostServiceActions.FetchAll);

            return response;
        }

        public ValidateHostWithMerchantRes ValidateHostWithMerchant(ValidateHostWithMerchantReq request)
        {
            var response = SendRequest<ValidateHostWithMerchantRes>(request, HostServiceActions.ValidateHostWithMerchant);

            return response;
        }
        public FetchHostRes GetHost(FetchHostReq request)
        {
            var response = SendRequest<FetchHostRes>(request, HostServiceActions.Fetch);

            return response;
        }

        public SaveHostRes DoSaveHost(SaveHostReq request)
        {
            var response = SendRequest<SaveHostRes>(request, HostServiceActions.Save);

            return response;
        }

        public GetNewHostIdRes GetAvailableHostId(GetNewHostIdReq request)
        {
            var response = SendRequest<GetNewHostIdRes>(request, HostServiceActions.GetAvailableHostId);

            return response;
        }


        /// <summary>
        /// Overrides the inherited Service property to return Services.Commapi, which differs from
        /// the Iswitch and UserManagement values of the other two helpers.
        /// </summary>
        protected override Services Service { get { return Services.Commapi; } }
    }
}
