/*
 * Fetches lookup lists of display name and value pairs from the lookup service through a lazily
 * created shared helper. Two raw methods send a FetchLookupReq with a fixed LookupServiceActions
 * value through the inherited SendRequest. Two convenience overloads build that request from
 * optional filters, copying only the ones supplied, and call the matching raw method. They then
 * optionally sort the items by DisplayName and put a placeholder item first. If the response or
 * its Lookup list is null, they return an empty list without the placeholder.
 */
using Common.Message.LookupMessages;
using CTMS.Constants;
using Framework.Definitions;
using System.Collections.Generic;
using System.Linq;
using Common.Constants;
using Common.DbPropertyLayer;
using System.Threading;

namespace CommunicationHelper
{
    public class LookupManagementHelper : CommunicationHelperBase
    {
        private static LookupManagementHelper _instance;

        private LookupManagementHelper()
        {
        }

        public static LookupManagementHelper Instance
        {
            get
            {
                // Lazy creation: two threads hitting this first at once can each build an
                // instance, but only the first one stored is kept, and both get it.
                if (_instance == null)
                {
                    Interlocked.CompareExchange(ref _instance, new LookupManagementHelper(), null);
                }

                return _instance;
            }
        }

        public FetchLookupRes GetLookup(FetchLookupReq request)
        {
            var res = SendRequest<FetchLookupRes>(request, LookupServiceActions.FETCH_LOOKUP_DATA);

            return res;
        }


        /// <summary>
        /// Filters left at their defaults are not set on the request. IsYallaPay is the exception:
        /// it is always copied, even when null.
        /// </summary>
        public List<Lookup> GetLookup(LookupEntities entity, long? bankId = null, bool sortItems = true, bool addFirstItem = false,
                                                string firstItem = "Select...", string Value = null, int? terminalTypeId = null, bool? invetoryAllowed = null,
                                                SupportChannel supportChannel = SupportChannel.None, int? merchantRefId = null, bool? isAggregator = null, bool? isYallaPay = null)
        {
            List<Lookup> res = new List<Lookup>();

            FetchLookupReq req = new FetchLookupReq() { Entity = entity,IsYallaPay= isYallaPay };
            if (bankId != null)
            {
                // The request field is an int, so the long bank id is narrowed here.
                req.BankId = (int)bankId;
            }
            if (terminalTypeId != null)
            {
                req.TerminalTypeId = terminalTypeId.Value;
            }
            if (invetoryAllowed != null)
            {
                req.InvetoryAllowed = invetoryAllowed;
            }
            // SupportChannel.None means no channel filter; any other value is sent as its integer
            // code.
            if (supportChannel != SupportChannel.None)
            {
                req.SupportChannel = (int)supportChannel;
            }
            if(merchantRefId != null)
            {
                req.MerchantRefId = merchantRefId;
            }
            if (isAggregator != null)
            {
                req.IsAggregator = isAggregator;
            }

            var data = GetLookup(req);

            // A missing response or list gives an empty result, so callers never get null.
            if (data != null && data.Lookup != null)
            {
                if (sortItems)
                {
                    // Sorting runs before the placeholder is added, so the placeholder stays at
                    // index 0. For example, "Cairo", "Amman" becomes "Amman", "Cairo".
                    data.Lookup = data.Lookup.OrderBy(b => b.DisplayName).ToList();
                }

                if (addFirstItem)
                {
                    // With the defaults, this adds DisplayName "Select..." and a null Value ahead
                    // of the service's items.
                    res.Add(new Lookup { DisplayName = firstItem, Value = Value });
                }

                res.AddRange(data.Lookup);
            }
            return res;
        }

        public FetchLookupRes GetLookupWithSerach(FetchLookupReq request)
        {
            var res = SendRequest<FetchLookupRes>(request, LookupServiceActions.GetLookupWithSearch);

            return res;
        }


        /// <summary>
        /// Same flow as the GetLookup overload, but it sets EntityWithSearch instead of Entity and
        /// adds merchant-branch and search-text filters.
        /// </summary>
        public List<Lookup> GetLookupWithSerach(LookupEntitiesWithSearch entity, long? bankId = null, bool sortItems = true, bool addFirstItem = false,
                                                string firstItem = "Select...", string Value = null, int? terminalTypeId = null, bool? invetoryAllowed = null,
                                                SupportChannel supportChannel = SupportChannel.None, int? merchantRefId = null, bool? isAggregator = null, bool? isYallaPay = null, string searchTxt = null,
                                               long? merchantBranchId = null)
        {
            List<Lookup> res = new List<Lookup>();

            FetchLookupReq req = new FetchLookupReq() { EntityWithSearch = entity,IsYallaPay= isYallaPay };
            if (bankId != null)
            {
                req.BankId = (int)bankId;
            }
            if (terminalTypeId != null)
            {
                req.TerminalTypeId = terminalTypeId.Value;
            }
            if (invetoryAllowed != null)
            {
                req.InvetoryAllowed = invetoryAllowed;
            }
            if (merchantBranchId != null)
            {
                // The nullable long is unwrapped by cast only after the null check above.
                req.MerchantBranchId = (long)merchantBranchId;
            }
            if (supportChannel != SupportChannel.None)
            {
                req.SupportChannel = (int)supportChannel;
            }
            if (merchantRefId != null)
            {
                req.MerchantRefId = merchantRefId;
            }
            if (isAggregator != null)
            {
                req.IsAggregator = isAggregator;
            }
            // Empty or whitespace-only search text is left unset, so the request carries no search
            // filter.
            if(!string.IsNullOrWhiteSpace(searchTxt))
            {
                req.SearchTxt = searchTxt;
            }

            var data = GetLookupWithSerach(req);

            if (data != null && data.Lookup != null)
            {
                if (sortItems)
                {
                    // Sorting happens before the placeholder is added, which keeps any placeholder
                    // first.
                    data.Lookup = data.Lookup.OrderBy(b => b.DisplayName).ToList();
                }

                if (addFirstItem)
                {
                    res.Add(new Lookup { DisplayName = firstItem, Value = Value });
                }

                res.AddRange(data.Lookup);
            }
            return res;
        }

        /// <summary>
        /// Tells the base class which service these requests belong to.
        /// </summary>
        protected override Services Service
        {
            get
            {
                return Services.LookupManagement;
            }
        }
    }
}
