/*
 * Exposes one lazily created, shared object whose single method sends a count request through the
 * inherited SendRequest and returns the typed count reply. The Service override supplies the count
 * service value.
 */
using Common.Message.CountMessages;
using CTMS.Constants;
using System.Threading;

namespace CommunicationHelper
{
    public class CountManagementHelper : CommunicationHelperBase
    {
        private static CountManagementHelper _instance;
        private CountManagementHelper() { }
        public static CountManagementHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    Interlocked.CompareExchange(ref _instance, new CountManagementHelper(), null);
                }
                return _instance;
            }
        }

        public FetchCountRes GetCount(FetchCountReq request)
        {
            // The action constant is used under its existing name, GetCout.
            FetchCountRes response = SendRequest<FetchCountRes>(request, CountServiceActions.GetCout);
            return response;
        }

        protected override Services Service
        {
            get { return Services.CountService; }
        }
    }
}
