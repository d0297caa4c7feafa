/*
 * Wraps support-ticket operations (search, list all, fetch one, save a ticket and save a ticket
 * message) behind one lazily built shared object. Each method relays its request to the inherited
 * SendRequest with a SupportTicketServiceActions constant and returns the typed reply unchanged.
 * The Service override supplies the support ticket service value. The class holds no state beyond
 * the instance field.
 */
using Common.Message.SupportTicketMessages;
using CTMS.Constants;
using System.Threading;

namespace CommunicationHelper
{
    public class SupportTicketManagementHelper : CommunicationHelperBase
    {
        private static SupportTicketManagementHelper _instance;
        private SupportTicketManagementHelper() { }
        public static SupportTicketManagementHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    // A thread that loses the CompareExchange race discards its own object. The
                    // getter then returns whatever the field holds, so every caller shares one
                    // instance.
                    Interlocked.CompareExchange(ref _instance, new SupportTicketManagementHelper(), null);
                }
                return _instance;
            }
        }
        public SearchSupportTicketRes SearchSupportTicket(SearchSupportTicketReq request)
        {
            SearchSupportTicketRes response =
                SendRequest<SearchSupportTicketRes>(request, SupportTicketServiceActions.SearchSupportTicket);
            return response;
        }
        public FetchAllSupportTicketRes FetchAllSupportTickets(FetchAllSupportTicketReq request)
        {
            FetchAllSupportTicketRes response =
                SendRequest<FetchAllSupportTicketRes>(request, SupportTicketServiceActions.FetchAllSupportTickets);
            return response;
        }
        public FetchSupportTicketRes FetchSupportTicket(FetchSupportTicketReq request)
        {
            FetchSupportTicketRes response =
                SendRequest<FetchSupportTicketRes>(request, SupportTicketServiceActions.FetchSupportTicket);
            return response;
        }
        public SaveSupportTicketRes DoSaveSupportTicket(SaveSupportTicketReq request)
        {
            SaveSupportTicketRes response = SendRequest<SaveSupportTicketRes>(request,
                SupportTicketServiceActions.DoSaveSupportTicket);
            return response;
        }
        /// <summary>
        /// Takes a SaveTicketMessageReq rather than a ticket request. It is sent under
        /// DoSaveSupportTicketMessage, an action separate from the ticket save above.
        /// </summary>
        public SaveTicketMessageRes DoSaveSupportTicketMessage(SaveTicketMessageReq request)
        {
            SaveTicketMessageRes response = SendRequest<SaveTicketMessageRes>(request,
                SupportTicketServiceActions.DoSaveSupportTicketMessage);
            return response;
        }
        protected override Services Service
        {
            get { return Services.SupportTicketService; }
        }
    }
}
