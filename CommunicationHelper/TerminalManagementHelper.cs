/*
 * Wraps terminal, inventory, SIM card, paper roll, configuration profile and template operations
 * behind one shared helper. Every public method passes its request and one TerminalServiceActions
 * value to the inherited SendRequest. It returns the typed reply without checking or changing it,
 * so validation, error handling and null handling lie with SendRequest and the caller. Two method
 * names are overloaded, and the request type alone decides which action is sent. The class has no
 * field but the singleton, so calls need no set order.
 */
using Common.Constants;
using Common.Message.TerminalMessages;
using Common.Message.TerminalMessages.InventorySimCard;
using CTMS.Constants;
using Framework.Definitions;
using RestSharp;
using System.Threading;


namespace CommunicationHelper
{
    public class TerminalManagementHelper : CommunicationHelperBase
    {

        private static TerminalManagementHelper _instance;

        /// <summary>
        /// Private and empty, so Instance is the only path to a helper; this class keeps its own
        /// _instance, separate from the host and user helpers.
        /// </summary>
        private TerminalManagementHelper()
        {

        }

        /// <summary>
        /// Lazy singleton. Two threads reading it for the first time at once can each build an
        /// instance, but only the first one stored in _instance is kept, and both get it.
        /// </summary>
        public static TerminalManagementHelper Instance
        {
            get
            {
                // Once a helper is stored, later reads skip building a new one and return the
                // stored reference.
                if (_instance == null)
                {
                    Interlocked.CompareExchange(ref _instance, new TerminalManagementHelper(), null);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns SendRequest's result directly instead of through a local, which behaves the same
        /// as the other methods.
        /// </summary>
        public SaveBulkTerminalRes SaveBulkTerminal(SaveBulkTerminalReq request)
        {
            return SendRequest<SaveBulkTerminalRes>(request, TerminalServiceActions.SaveBulkTerminal);
        }
        /// <summary>
        /// Sends StopSaveBulkTerminal as a request of its own. This helper tracks nothing between
        /// SaveBulkTerminal and this call, so everything the stop request needs must travel in
        /// StopSaveBulkTerminalReq.
        /// </summary>
        public StopSaveBulkTerminalRes StopSaveBulkTerminal(StopSaveBulkTerminalReq request)
        {
            return SendRequest<StopSaveBulkTerminalRes>(request, TerminalServiceActions.StopSaveBulkTerminal);
        }
        /// <summary>
        /// Bulk validation goes out under its own action, and nothing in this class makes
        /// SaveBulkTerminal depend on it having run first.
        /// </summary>
        public ValidateBulkTerminalRes ValidateBulkTerminal(ValidateBulkTerminalReq request)
        {
            var response = SendRequest<ValidateBulkTerminalRes>(request, TerminalServiceActions.ValidateBulkTerminal);

            return response;
        }

        /// <summary>
        /// The action constant is the singular FetchAllTerminal while the method name is plural;
        /// only the constant is passed to SendRequest.
        /// </summary>
        public FetchAllTerminalRes FetchAllTerminals(FetchAllTerminalReq request)
        {
            var response = SendRequest<FetchAllTerminalRes>(request, TerminalServiceActions.FetchAllTerminal);

            return response;
        }

        public FetchTerminalRes FetchTerminal(FetchTerminalReq request)
        {
            var response = SendRequest<FetchTerminalRes>(request, TerminalServiceActions.FetchTerminal);

            return response;
        }

        /// <summary>
        /// Takes the same FetchTerminalReq and returns the same FetchTerminalRes as FetchTerminal.
        /// Only the action differs, FetchWebTerminalByQRNode, so one request object can be sent
        /// either way.
        /// </summary>
        public FetchTerminalRes FetchWebTerminalByQRNode(FetchTerminalReq request)
        {
            var response = SendRequest<FetchTerminalRes>(request, TerminalServiceActions.FetchWebTerminalByQRNode);

            return response;
        }

        public FetchTerminalTypeRes FetchTerminalType(FetchTerminalTypeReq request)
        {
            var response = SendRequest<FetchTerminalTypeRes>(request, TerminalServiceActions.FetchTerminalType);

            return response;
        }
        public FetchAllTerminalTypeRes FetchAllTerminalType(FetchAllTerminalTypeReq request)
        {
            var response = SendRequest<FetchAllTerminalTypeRes>(request, TerminalServiceActions.FetchAllTerminalType);

            return response;
        }

        /// <summary>
        /// The detail and master searches use separate request and reply types and the actions
        /// SearchBulkTerminalDetail and SearchBulkTerminalMaster.
        /// </summary>
        public SearchBulkTerminalDetailsRes SearchBulkTerminalDetails(SearchBulkTerminalDetailsReq request)
        {

            return SendRequest<SearchBulkTerminalDetailsRes>(request, TerminalServiceActions.SearchBulkTerminalDetail);
        }
        public SearchBulkTerminalMasterRes SearchBulkTerminalMaster(SearchBulkTerminalMasterReq request)
        {

            return SendRequest<SearchBulkTerminalMasterRes>(request, TerminalServiceActions.SearchBulkTerminalMaster);
        }

        public SaveTerminalRes SaveTerminal(SaveTerminalReq request)
        {
            var response = SendRequest<SaveTerminalRes>(request, TerminalServiceActions.SaveTerminal);

            return response;
        }
        /// <summary>
        /// Inventory terminal fetch, fetch-all, search, save, history search and bulk save each map
        /// one-to-one onto a TerminalServiceActions value of matching name.
        /// </summary>
        public FetchInventoryTerminalRes FetchInventoryTerminal(FetchInventoryTerminalReq request)
        {
            var response = SendRequest<FetchInventoryTerminalRes>(request, TerminalServiceActions.FetchInventoryTerminal);

            return response;
        }
        public FetchAllInventoryTerminalRes FetchAllInventoryTerminal(FetchAllInventoryTerminalReq request)
        {
            var response = SendRequest<FetchAllInventoryTerminalRes>(request, TerminalServiceActions.FetchAllInventoryTerminal);

            return response;
        }
        public SearchInventoryTerminalRes SearchInventoryTerminal(SearchInventoryTerminalReq request)
        {
            var response = SendRequest<SearchInventoryTerminalRes>(request, TerminalServiceActions.SearchInventoryTerminal);

            return response;
        }

        public SaveInventoryTerminalRes SaveInventoryTerminal(SaveInventoryTerminalReq request)
        {
            var response = SendRequest<SaveInventoryTerminalRes>(request, TerminalServiceActions.SaveInventoryTerminal);

            return response;
        }
        public SearchInventoryTerminalHistoryRes SearchInventoryTerminalHistory(SearchInventoryTerminalHistoryReq request)
        {
            var response = SendRequest<SearchInventoryTerminalHistoryRes>(request, TerminalServiceActions.SearchInventoryTerminalHistory);

            return response;
        }
        public SaveBulkInventoryTerminalRes SaveBulkInventoryTerminal(SaveBulkInventoryTerminalReq request)
        {
            var response = SendRequest<SaveBulkInventoryTerminalRes>(request, TerminalServiceActions.SaveBulkInventoryTerminal);

            return response;
        }

        public SearchTerminalRes SearchTerminal(SearchTerminalReq request)
        {
            var response = SendRequest<SearchTerminalRes>(request, TerminalServiceActions.SearchTerminal);

            return response;
        }

        public DeployTerminalRes DeployTerminal(DeployTerminalReq request)
        {
            var response = SendRequest<DeployTerminalRes>(request, TerminalServiceActions.DeployTerminal);

            return response;
        }

        /// <summary>
        /// SIM card calls use the shorter action names SearchSimCard, FetchSimCard, FetchAllSimCard
        /// and SaveSimCard, without the Inventory prefix of their message types.
        /// </summary>
        public SearchInventorySimCardRes SearchInventorySimCard(SearchInventorySimCardReq request)
        {
            var response = SendRequest<SearchInventorySimCardRes>(request, TerminalServiceActions.SearchSimCard);

            return response;
        }
        public FetchInventorySimCardRes FetchInventorySimCard(FetchInventorySimCardReq request)
        {
            var response = SendRequest<FetchInventorySimCardRes>(request, TerminalServiceActions.FetchSimCard);

            return response;
        }
        /// <summary>
        /// Overloads FetchInventorySimCard. A FetchAllInventorySimCardReq picks this method and
        /// sends FetchAllSimCard, while a FetchInventorySimCardReq picks the one above and sends
        /// FetchSimCard. Changing a request's declared type therefore changes which action goes
        /// out.
        /// </summary>
        public FetchAllInventorySimCardRes FetchInventorySimCard(FetchAllInventorySimCardReq request)
        {
            var response = SendRequest<FetchAllInventorySimCardRes>(request, TerminalServiceActions.FetchAllSimCard);

            return response;
        }
        public SaveInventorySimCardRes SaveInventorySimCard(SaveInventorySimCardReq request)
        {
            var response = SendRequest<SaveInventorySimCardRes>(request, TerminalServiceActions.SaveSimCard);

            return response;
        }
        /// <summary>
        /// Building and saving a configuration profile are separate requests. This helper does not
        /// chain them, so a caller that wants both must make both calls.
        /// </summary>
        public BuildConfigurationProfileRes BuildConfigurationProfile(BuildConfigurationProfileReq request)
        {
            var response = SendRequest<BuildConfigurationProfileRes>(request, TerminalServiceActions.BuildConfigurationProfile);

            return response;
        }
        public SaveConfigurationProfileRes SaveConfigurationProfile(SaveConfigurationProfileReq request)
        {
            var response = SendRequest<SaveConfigurationProfileRes>(request, TerminalServiceActions.SaveConfigurationProfile);

            return response;
        }
        public SaveTerminalFileRes SaveTerminalFile(SaveTerminalFileReq request)
        {
            var response = SendRequest<SaveTerminalFileRes>(request, TerminalServiceActions.SaveTerminalFile);

            return response;
        }

        /// <summary>
        /// A single-item request sends FetchPaperRoll, which lacks the Inventory prefix used by the
        /// method and its messages.
        /// </summary>
        public FetchInventoryPaperRollRes FetchInventoryPaperRoll(FetchInventoryPaperRollReq request)
        {
            var response = SendRequest<FetchInventoryPaperRollRes>(request, TerminalServiceActions.FetchPaperRoll);

            return response;
        }
        /// <summary>
        /// This overload is chosen by a FetchAllInventoryPaperRollReq. It sends FetchAllPaperRoll
        /// and returns the fetch-all reply type.
        /// </summary>
        public FetchAllInventoryPaperRollRes FetchInventoryPaperRoll(FetchAllInventoryPaperRollReq request)
        {
            var response = SendRequest<FetchAllInventoryPaperRollRes>(request, TerminalServiceActions.FetchAllPaperRoll);

            return response;
        }
        /// <summary>
        /// Save, search and history search for paper rolls use actions that keep the Inventory
        /// prefix, unlike the fetch pair above.
        /// </summary>
        public SaveInventoryPaperRollRes SaveInventoryPaperRoll(SaveInventoryPaperRollReq request)
        {
            var response = SendRequest<SaveInventoryPaperRollRes>(request, TerminalServiceActions.SaveInventoryPaperRoll);

            return response;
        }
        public SearchInventoryPaperRollRes SearchInventoryPaperRoll(SearchInventoryPaperRollReq request)
        {
            var response = SendRequest<SearchInventoryPaperRollRes>(request, TerminalServiceActions.SearchInventoryPaperRoll);

            return response;
        }

        public SearchInventoryPaperRollHistoryRes SearchInventoryPaperRollHistory(SearchInventoryPaperRollHistoryReq request)
        {
            var response = SendRequest<SearchInventoryPaperRollHistoryRes>(request, TerminalServiceActions.SearchInventoryPaperRollHistory);

            return response;
        }

        public FetchTerminalFileRes FetchTerminalFile(FetchTerminalFileReq request)
        {
            var response = SendRequest<FetchTerminalFileRes>(request, TerminalServiceActions.FetchTerminalFile);

            return response;
        }
        public SearchConfigHistoryRes SearchConfigHistory(SearchConfigHistoryReq request)
        {
            var response = SendRequest<SearchConfigHistoryRes>(request, TerminalServiceActions.SearchConfigHistory);

            return response;
        }
        public SearchTerminalTemplateRes SearchTerminalTemplate(SearchTerminalTemplateReq request)
        {
            var response = SendRequest<SearchTerminalTemplateRes>(request, TerminalServiceActions.SearchTerminalTemplate);

            return response;
        }
        public FetchTerminalTemplateRes FetchTerminalTemplate(FetchTerminalTemplateReq request)
        {
            var response = SendRequest<FetchTerminalTemplateRes>(request, TerminalServiceActions.FetchTerminalTemplate);

            return response;
        }
        public SaveTerminalTemplateRes SaveTerminalTemplate(SaveTerminalTemplateReq request)
        {
            var response = SendRequest<SaveTerminalTemplateRes>(request, TerminalServiceActions.SaveTerminalTemplate);

            return response;
        }
        /// <summary>
        /// Assigning terminals to a template is its own action, separate from SaveTerminalTemplate,
        /// so saving a template assigns no terminals by itself.
        /// </summary>
        public AssignTerminalsToTemplateRes AssignTerminalsToTemplate(AssignTerminalsToTemplateReq request)
        {
            var response = SendRequest<AssignTerminalsToTemplateRes>(request, TerminalServiceActions.AssignTerminalsToTemplate);

            return response;
        }


        public SearchUpdateTerminalStateRes SearchUpdateTerminalState(SearchUpdateTerminalStateReq request)
        {
            var response = SendRequest<SearchUpdateTerminalStateRes>(request, TerminalServiceActions.SearchUpdateTerminalState);

            return response;
        }

        /// <summary>
        /// The method name is longer than its action. It sends TerminalServiceActions.NewTerminalId
        /// and returns NewTerminalIdRes.
        /// </summary>
        public NewTerminalIdRes NewTerminalIdInventoryItemsInventoryTerminal(NewTerminalIdReq request)
        {
            var response = SendRequest<NewTerminalIdRes>(request, TerminalServiceActions.NewTerminalId);
            return response;
        }

        public ValidateAcquirerTerminalIdRes ValidateAcquirerTerminalId(ValidateAcquirerTerminalIdReq request)
        {
            var response = SendRequest<ValidateAcquirerTerminalIdRes>(request, TerminalServiceActions.ValidateAcquirerTerminalId);
            return response;
        }

        /// <summary>
        /// Overrides the inherited Service property to return Services.Iswitch. Code in
        /// CommunicationHelperBase that reads it sees a different value here than for hosts or
        /// users.
        /// </summary>
        protected override Services Service
        {
            get
            {
                return Services.Iswitch;
            }
        }
    }
}
