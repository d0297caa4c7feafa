/*
 * Wraps the exchange-rate service's search, save, delete, fetch-all and fetch-one calls behind one
 * lazily created shared helper. Each method passes its request and a fixed
 * ExchangeRateServiceActions value to the inherited SendRequest, typed to the matching response,
 * and returns that response unchanged. The Service override supplies ExchangeRateManagement to the
 * base class.
 */
using CommunicationHelper;
using Common.Message.ExchangeRatesMessages;
using CTMS.Constants;
using System.Threading;

namespace CommunicationHelper
{
    public class ExchangeRateManagementHelper : CommunicationHelperBase
    {
        private static ExchangeRateManagementHelper _instance;

        /// <summary>
        /// Private, so new objects are only built inside the Instance getter.
        /// </summary>
        private ExchangeRateManagementHelper()
        {
        }

        public static ExchangeRateManagementHelper Instance
        {
            get
            {
                // Lazy creation; when threads race on the first access, only the first instance
                // stored is kept, and all of them get it.
                if (_instance == null)
                {
                    Interlocked.CompareExchange(ref _instance, new ExchangeRateManagementHelper(), null);
                }

                return _instance;
            }
        }

        public SearchExchangeRateRes DoExchangeRateSearch(SearchExchangeRateReq request)
        {
            var res = SendRequest<SearchExchangeRateRes>(request, ExchangeRateServiceActions.SearchExchangeRate);
            return res;
        }

        public SaveExchangeRateRes DoSaveExchangeRate(SaveExchangeRateReq request)
        {
            // Saving uses the single InsertUpdateExchangeRate action rather than separate insert
            // and update actions.
            var res = SendRequest<SaveExchangeRateRes>(request, ExchangeRateServiceActions.InsertUpdateExchangeRate);

            return res;
        }

        public DeleteExchangeRateRes DoDeleteExchangeRate(DeleteExchangeRateReq request)
        {
            var res = SendRequest<DeleteExchangeRateRes>(request, ExchangeRateServiceActions.DeleteExchangeRate);

            return res;
        }

        public FetchAllExchangeRateRes GetAllExchangeRate(FetchAllExchangeRateReq request)
        {
            var res = SendRequest<FetchAllExchangeRateRes>(request, ExchangeRateServiceActions.FetchAllExchangeRate);

            return res;
        }

        public FetchExchangeRateRes GetExchangeRate(FetchExchangeRateReq request)
        {
            var res = SendRequest<FetchExchangeRateRes>(request, ExchangeRateServiceActions.FetchExchangeRate);

            return res;
        }

        /// <summary>
        /// Tells the base class which service these requests belong to.
        /// </summary>
        protected override Services Service
        {
            get
            {
                return Services.ExchangeRateManagement;
            }
        }

    }
}
