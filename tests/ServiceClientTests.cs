/*
 * Checks that each management helper singleton posts its request to the StandIn running at Address
 * and hands back a reply. StandIn records each request as one string holding the service name, the
 * action name and the JSON body. The tests read the most recent entry through Requests.Last(). The
 * lookup tests also check how GetLookup and GetLookupWithSerach build their filters and shape the
 * list they return, including when nothing answers.
 */
using System.Linq;
using Common.Constants;
using Common.Message.BalanceManagement;
using Common.Message.CountMessages;
using Common.Message.DasboardMessages;
using Common.Message.ExchangeRatesMessages;
using Common.Message.HostMessages;
using Common.Message.LookupMessages;
using Common.Message.MerchantMessages;
using Common.Message.SupportTicketMessages;
using Common.Message.SysPrefrencesMessages;
using Common.Message.TerminalMessages;
using Common.Message.TransactionMessages;
using Common.Message.UserMessages;
using CommunicationHelper;
using Framework.Definitions;
using ServiceStandIn;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test starts the back-end stand-in on the address the App.config names, or leaves it
    /// stopped; the tests of one class run one at a time.
    /// </summary>
    public class ServiceClientTests
    {
        private const string Address = "http://localhost:5081/";

        /// <summary>
        /// Only the last recorded request is checked, so each helper call must be followed by its
        /// assertion before the next call. The expected line is compared exactly, including the
        /// spelling of the service and action names.
        /// </summary>
        private static void AssertSent(StandIn standIn, string line, object reply)
        {
            Assert.NotNull(reply);
            Assert.Equal(line, standIn.Requests.Last());
        }

        [Fact]
        public void EachHelperPostsItsRequestToItsServiceAndAction()
        {
            using (var standIn = new StandIn(Address))
            {
                // Every request here is sent with no fields set, so its body is expected to be the
                // empty JSON object.
                AssertSent(standIn, "BalanceManagementService FetchBalanceManagement {}", BalanceManagementHelper.Instance.SearchBalanceManagement(new SearchBalanceManagementReq()));
                AssertSent(standIn, "CountService GetCout {}", CountManagementHelper.Instance.GetCount(new FetchCountReq()));
                AssertSent(standIn, "DashboardService FetchDashboard {}", DashboardManagementHelper.Instance.GetBankDashboard(new FetchBankDashboardReq()));
                AssertSent(standIn, "ExchangeRateManagement SearchExchangeRate {}", ExchangeRateManagementHelper.Instance.DoExchangeRateSearch(new SearchExchangeRateReq()));
                AssertSent(standIn, "Commapi FetchAll {}", HostManagementHelper.Instance.GetAllHosts(new FetchAllHostReq()));
                AssertSent(standIn, "MERCHANT_MANAGEMENT SEARCH_MERCHANT {}", MerchantManagementHelper.Instance.DoMerchantSearch(new SearchMerchantReq()));
                AssertSent(standIn, "SupportTicketService SearchSupportTicket {}", SupportTicketManagementHelper.Instance.SearchSupportTicket(new SearchSupportTicketReq()));
                AssertSent(standIn, "SysPrefrenceService GetSystemMode {}", SysPrefrenceManagementHelper.Instance.DoGetSystemMode(new GetSystemModeReq()));
                AssertSent(standIn, "Iswitch SearchTerminal {}", TerminalManagementHelper.Instance.SearchTerminal(new SearchTerminalReq()));
                AssertSent(standIn, "TransactionService FetchAllTransactions {}", TransactionManagementHelper.Instance.GetAllTransactions(new FetchAllTransactionReq()));
                AssertSent(standIn, "UserManagement SessionKeepAlive {}", UserManagementHelper.Instance.SessionKeepAlive(new SessionKeepAliveReq()));

                // Unlike the other calls, the lookup body carries the search text, so only the
                // prefix and the quoted value are checked. The four items are what StandIn
                // returns.
                var lookups = LookupManagementHelper.Instance.GetLookup(new FetchLookupReq { SearchTxt = "visa" });
                Assert.Equal(4, lookups.Lookup.Count);
                Assert.StartsWith("LookupManagement FETCH_LOOKUP_DATA {", standIn.Requests.Last());
                Assert.Contains("\"visa\"", standIn.Requests.Last());
            }
        }

        [Fact]
        public void GetLookupSendsItsFiltersAndPutsTheFirstItemBeforeTheSortedLookups()
        {
            using (var standIn = new StandIn(Address))
            {
                // Integers are cast to the enum types so the test does not depend on member names.
                // The JSON body is expected to carry them as numbers under camel-case keys.
                var lookups = LookupManagementHelper.Instance.GetLookup((LookupEntities)7, bankId: 5, addFirstItem: true, supportChannel: (SupportChannel)2);

                var sent = standIn.Requests.Last();
                Assert.Contains("\"entity\":7", sent);
                Assert.Contains("\"bankId\":5", sent);
                Assert.Contains("\"supportChannel\":2", sent);
                // addFirstItem puts a "Select..." entry with a null Value ahead of the four
                // lookups, which come back sorted by display name.
                Assert.Equal(new[] { "Select...", "Amex", "Mastercard", "Meeza", "Visa" }, lookups.Select(l => l.DisplayName));
                Assert.Null(lookups[0].Value);
            }
        }

        [Fact]
        public void GetLookupWithSearchSendsNoBlankTextAndGivesAnEmptyListWithoutLookups()
        {
            using (var standIn = new StandIn(Address))
            {
                // A whitespace-only search text is expected to be sent as null. With no lookups
                // returned, the list stays empty even though addFirstItem is true.
                var lookups = LookupManagementHelper.Instance.GetLookupWithSerach((LookupEntitiesWithSearch)3, addFirstItem: true, searchTxt: "  ");

                Assert.Contains("\"searchTxt\":null", standIn.Requests.Last());
                Assert.Empty(lookups);
            }
        }

        [Fact]
        public void GetLookupGivesAnEmptyListWhenTheServiceIsUnreachable()
        {
            // No StandIn is started here, so the call cannot reach the service. GetLookup is
            // expected to return an empty list rather than throw, again without the first item.
            Assert.Empty(LookupManagementHelper.Instance.GetLookup((LookupEntities)7, addFirstItem: true));
        }
    }
}
