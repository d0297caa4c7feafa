/*
 * Exposes one lazily created, shared object whose only method passes a balance-management search
 * request and an action constant to the inherited SendRequest, then returns the typed reply. The
 * Service override supplies the balance management service value.
 */
using Common.Message.BalanceManagement;
using CTMS.Constants;
using System.Threading;

namespace CommunicationHelper
{
    public class BalanceManagementHelper : CommunicationHelperBase
    {
        private static BalanceManagementHelper _instance;
        private BalanceManagementHelper() { }
        public static BalanceManagementHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    // CompareExchange stores the new object only while the field is still null. If
                    // several first callers race, they all end up returning the one stored
                    // instance.
                    Interlocked.CompareExchange(ref _instance, new BalanceManagementHelper(), null);
                }
                return _instance;
            }
        }
        public SearchBalanceManagementRes SearchBalanceManagement(SearchBalanceManagementReq request)
        {
            SearchBalanceManagementRes response = SendRequest<SearchBalanceManagementRes>(request,
            BalanceManagementServiceActions.FetchBalanceManagement);
            return response;
        }
        protected override Services Service
        {
            get { return Services.BalanceManagementService; }
        }
    }
}
