/*
 * Gathers dashboard reads (bank and merchant dashboards, account summary, and active and inactive
 * terminal lists) behind one shared object. Each method forwards its request to the inherited
 * SendRequest with a DashboardServiceActions constant and returns the typed response as received.
 * The Service override supplies the dashboard service value. The methods keep no state of their
 * own, so no call order is required.
 */
using Common.Message.DasboardMessages;
using CTMS.Constants;
using System.Threading;

namespace CommunicationHelper
{
    public class DashboardManagementHelper : CommunicationHelperBase
    {
        private static DashboardManagementHelper _instance;
        private DashboardManagementHelper() { }
        public static DashboardManagementHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    // If two threads get here together, each builds an object, but only the first
                    // CompareExchange lands. Both then read and return that stored object.
                    Interlocked.CompareExchange(ref _instance, new DashboardManagementHelper(), null);
                }
                return _instance;
            }
        }
       
        /// <summary>
        /// The generic argument of SendRequest sets the type the reply is returned as. The method
        /// adds no checks, so a null or failed reply reaches the caller just as SendRequest yields
        /// it.
        /// </summary>
        public FetchBankDashboardRes GetBankDashboard(FetchBankDashboardReq request)
        {
            FetchBankDashboardRes response =
                SendRequest<FetchBankDashboardRes>(request, DashboardServiceActions.FetchDashboard);
            return response;
        }
        public FetchMerchantDashboardRes FetchMerchantDashboard(FetchMerchantDashboardReq request)
        {
            FetchMerchantDashboardRes response =
                SendRequest<FetchMerchantDashboardRes>(request, DashboardServiceActions.FetchMerchantDashboard);
            return response;
        }
        public FetchAccountSummaryRes FetchAccountSummary(FetchAccountSummaryReq request)
        {
            FetchAccountSummaryRes response =
                SendRequest<FetchAccountSummaryRes>(request, DashboardServiceActions.FetchAccountSummary);
            return response;
        }
        /// <summary>
        /// The request and response types carry the word Table, and so does the action,
        /// FetchInactiveTerminalTable. The active-terminal call below uses no such suffix.
        /// </summary>
        public FetchInactiveTerminalTableRes GetInactiveTerminals(FetchInactiveTerminalTableReq request)
        {
            FetchInactiveTerminalTableRes response =
                SendRequest<FetchInactiveTerminalTableRes>(request, DashboardServiceActions.FetchInactiveTerminalTable);
            return response;
        }
        public FetchActiveTerminalsRes GetActiveTerminals(FetchActiveTerminalsReq request)
        {
            FetchActiveTerminalsRes response =
                SendRequest<FetchActiveTerminalsRes>(request, DashboardServiceActions.FetchActiveTerminals);
            return response;
        }

        protected override Services Service
        {
            get { return Services.DashboardService; }
        }
    }

}
