/*
 * FetchLookupReq goes out naming one of the two entity kinds plus any filters, and FetchLookupRes
 * brings back Lookup items, each a DisplayName and Value pair.
 */
using System.Collections.Generic;
using Common.Constants;
using Common.DbPropertyLayer;

namespace Common.Message.LookupMessages
{
    /// <summary>
    /// The lookup request: the entity to list and the optional filters on it.
    /// </summary>
    public class FetchLookupReq
    {
        public LookupEntities Entity { get; set; }
        public LookupEntitiesWithSearch EntityWithSearch { get; set; }
        public bool? IsYallaPay { get; set; }
        public int BankId { get; set; }
        public int TerminalTypeId { get; set; }
        public bool? InvetoryAllowed { get; set; }
        /// <summary>
        /// Held as an int, not the SupportChannel enum; SupportChannel.None converts to 0, which is
        /// also this field's default.
        /// </summary>
        public int SupportChannel { get; set; }
        public int? MerchantRefId { get; set; }
        public bool? IsAggregator { get; set; }
        public long MerchantBranchId { get; set; }
        public string SearchTxt { get; set; }
    }

    public class FetchLookupRes
    {
        public List<Lookup> Lookup { get; set; }
    }
}
