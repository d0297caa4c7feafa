/*
 * Exposes merchant-management operations through one shared helper object. Each public method is a
 * thin pass-through: it hands its request message and one action constant from
 * MerchantServiceActions to the inherited generic SendRequest, using the method's response type as
 * the type argument. It then returns whatever comes back, without checking or changing it. The
 * Service override fixes the service to MERCHANT_MANAGEMENT for every call, while the action
 * constant picks the operation. Callers reach the helper only through the lazily created Instance
 * property, because the constructor is private. Apart from the static instance field, the class
 * keeps no state, so its methods carry no required call order of their own.
 */
using Common.Message.MerchantMessages;
using Common.Message.MerchantMessages.InvoiceCloudMessages;
using Common.Message.TahweelMessages;
using CTMS.Constants;
using System.Threading;

namespace CommunicationHelper
{
    /// <summary>
    /// An ancestor of this class supplies SendRequest and declares the Service member overridden
    /// below. This class adds only the singleton access and one wrapper per action.
    /// </summary>
    public class MerchantManagementHelper : CommunicationHelperBase
    {

        #region Instance
        /// <summary>
        /// Stays null until Instance is first read, and is written only through
        /// Interlocked.CompareExchange.
        /// </summary>
        private static MerchantManagementHelper _instance;

        /// <summary>
        /// Private, so the Instance property is the only way code outside the class can obtain an
        /// object.
        /// </summary>
        private MerchantManagementHelper() { }
        public static MerchantManagementHelper Instance
        {
            get
            {
                // Checking first avoids building a throwaway object on every read once the
                // instance exists.
                if (_instance == null)
                {
                    // If two threads both see null, each builds an object, but CompareExchange
                    // stores only the one that arrives first. The other object is dropped, so the
                    // constructor may run more than once and must not depend on running only once.
                    Interlocked.CompareExchange(ref _instance, new MerchantManagementHelper(), null);
                }
                // Reads the field after the exchange, so a thread that lost the race returns the
                // winner's object rather than its own.
                return _instance;
            }
        }
        #endregion
        /// <summary>
        /// Always MERCHANT_MANAGEMENT, whatever method is called. The per-call operation is chosen
        /// by the MerchantServiceActions argument instead.
        /// </summary>
        protected override Services Service
        {
            get
            {
                return Services.MERCHANT_MANAGEMENT;
            }
        }

        public SearchMerchantRes DoMerchantSearch(SearchMerchantReq request)
        {

            // DoMerchantGridSearch takes the same SearchMerchantReq. Only the action and the
            // response shape differ, so a change to that request type affects both calls.
            var response = SendRequest<SearchMerchantRes>(request, MerchantServiceActions.SEARCH_MERCHANT);
            return response;
        }

        public SearchMerchantGridRes DoMerchantGridSearch(SearchMerchantReq request)
        {

            // SEARCH_MERCHANT_GRID yields SearchMerchantGridRes rather than SearchMerchantRes,
            // although the request is identical to DoMerchantSearch.
            var response = SendRequest<SearchMerchantGridRes>(request, MerchantServiceActions.SEARCH_MERCHANT_GRID);
            return response;
        }

        public FetchMerchantRes GetMerchant(FetchMerchantReq request)
        {

            // FetchMerchantReq is shared with GetChildMerchant and GeAllMerchantsByAggregatorId.
            // The action constant alone decides which of the three operations runs.
            var response = SendRequest<FetchMerchantRes>(request, MerchantServiceActions.GET_MERCHANT);
            return response;
        }

        public FetchChildMerchantRes GetChildMerchant(FetchMerchantReq request)
        {
            // Same request as GetMerchant, but GET_CHILD_MERCHANT returns the child-merchant
            // response type instead.
            var response = SendRequest<FetchChildMerchantRes>(request, MerchantServiceActions.GET_CHILD_MERCHANT);
            return response;
        }


        public FetchAllMerchantRes GetAllMerchants(FetchAllMerchantReq request)
        {

            // FetchAllMerchantRes is also the return type of GeAllMerchantsByAggregatorId, so
            // callers can handle both results the same way.
            var response = SendRequest<FetchAllMerchantRes>(request, MerchantServiceActions.GET_ALL_MERCHANT);
            return response;
        }

        /// <summary>
        /// Fetches all merchants by aggregator identifier.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public FetchAllMerchantRes GeAllMerchantsByAggregatorId(FetchMerchantReq request)
        {

            // Pairs the single-merchant request type with the list-shaped response of
            // GetAllMerchants, under its own aggregator action.
            var response = SendRequest<FetchAllMerchantRes>(request, MerchantServiceActions.GET_ALL_MERCHANTS_BY_AGGREGATOR);
            return response;
        }


        public FetchAllCustomMerchantRes GetAllCustomMerchants(FetchAllMerchantReq request)
        {

            // Same FetchAllMerchantReq as GetAllMerchants, with a different action and its own
            // response type.
            var response = SendRequest<FetchAllCustomMerchantRes>(request, MerchantServiceActions.GET_ALL_CUSTOM_MERCHANT);
            return response;
        }

        /// <summary>
        /// Gets all merchants terminals information
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public FetchAllMerchantTerminalRes GetAllMerchantTerminals(FetchAllMerchantTerminalReq request)
        {
            // Declared with an explicit type rather than var. This changes nothing, and the value
            // is returned unchanged.
            FetchAllMerchantTerminalRes response = SendRequest<FetchAllMerchantTerminalRes>(request, MerchantServiceActions.GET_ALL_MERCHANT_TERMINALS);
            return response;
        }

        /// <summary>
        /// Fetches the assigned merchant terminals.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public FetchAssignedMerchantTerminalRes FetchAssignedMerchantTerminals(FetchAssignedMerchantTerminalReq request)
        {
            // Uses an action distinct from GET_ALL_MERCHANT_TERMINALS, and its request and
            // response types are separate as well.
            FetchAssignedMerchantTerminalRes response = SendRequest<FetchAssignedMerchantTerminalRes>(request, MerchantServiceActions.GET_ASSIGNED_MERCHANT_TERMINALS);
            return response;
        }


        public SaveMerchantRes DoSaveMerchant(SaveMerchantReq request)
        {
            // Nothing here inspects the outcome, so callers must read success or failure from
            // SaveMerchantRes themselves.
            var response = SendRequest<SaveMerchantRes>(request, MerchantServiceActions.SAVE_MERCHANT);
            return response;
        }

        public ValidateMerchantIdRes ValidateMerchantId(ValidateMerchantIdReq request)
        {

            // Returns the ValidateMerchantIdRes as received. Acting on the validation result is
            // left to the caller.
            var response = SendRequest<ValidateMerchantIdRes>(request, MerchantServiceActions.VALIDATE_MERCHANT_ID);
            return response;
        }

        /// <summary>
        /// Merchant branch search
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SearchMerchantBranchRes DoMerchantBranchSearch(SearchMerchantBranchReq request)
        {

            // Branch search has its own request and response types, separate from the merchant
            // search ones.
            var response = SendRequest<SearchMerchantBranchRes>(request, MerchantServiceActions.SEARCH_MERCHANT_BRANCH);
            return response;
        }

        /// <summary>
        /// Merchant Batch search
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SearchMerchantBatchsRes DoMerchantBatchSearch(SearchMerchantBatchsReq request)
        {

            // Batch search follows the same pattern under SEARCH_MERCHANT_BATCH.
            var response = SendRequest<SearchMerchantBatchsRes>(request, MerchantServiceActions.SEARCH_MERCHANT_BATCH);
            return response;
        }

        public FetchAllMerchantBranchRes GetAllMerchantBranches(FetchAllMerchantBranchReq request)
        {
            // Returns every branch matching the request, unlike GetMerchantBranch, which uses the
            // single-branch action.
            var response = SendRequest<FetchAllMerchantBranchRes>(request, MerchantServiceActions.GET_ALL_MERCHANT_BRANCHES);
            return response;
        }

        public FetchMerchantBranchRes GetMerchantBranch(FetchMerchantBranchReq request)
        {

            // Single-branch lookup paired with GET_MERCHANT_BRANCH.
            var response = SendRequest<FetchMerchantBranchRes>(request, MerchantServiceActions.GET_MERCHANT_BRANCH);
            return response;
        }

        public FetchMerchantBatchRes GetMerchantBatch(FetchMerchantBatchReq request)
        {

            // Single-batch lookup. There is no batch counterpart to GetAllMerchantBranches in this
            // class.
            var response = SendRequest<FetchMerchantBatchRes>(request, MerchantServiceActions.GET_MERCHANT_BATCH);
            return response;
        }


        public SaveMerchantBranchRes DoSaveMerchantBranch(SaveMerchantBranchReq request)
        {

            // Branch saving is independent of DoSaveMerchant. Nothing here ties a branch save to a
            // merchant save, so callers order the two calls themselves.
            var response = SendRequest<SaveMerchantBranchRes>(request, MerchantServiceActions.SAVE_MERCHANT_BRANCH);
            return response;
        }

        public SaveMerchantBatchRes DoSaveMerchantBatch(SaveMerchantBatchReq request)
        {

            // Returns SaveMerchantBatchRes unchecked, like the other save wrappers.
            var response = SendRequest<SaveMerchantBatchRes>(request, MerchantServiceActions.SAVE_MERCHANT_BATCH);
            return response;
        }


        public SavePayLinkOrderRes DoSavePayLinkOrder(SavePayLinkOrderReq request)
        {
            // The order and its documents go through separate actions. Nothing here links the two
            // calls, so a caller saving both must sequence them itself.
            var response = SendRequest<SavePayLinkOrderRes>(request, MerchantServiceActions.SAVE_PAYLINK_ORDER);
            return response;
        }

        public SavePayLinkOrderDocumentRes DoSavePayLinkOrderDocument(SavePayLinkOrderDocumentReq request)
        {

            // Document saving uses SAVE_PAYLINK_ORDER_DOCUMENT, which is a separate action from
            // the order save above.
            var response = SendRequest<SavePayLinkOrderDocumentRes>(request, MerchantServiceActions.SAVE_PAYLINK_ORDER_DOCUMENT);
            return response;
        }

        public SearchPayLinkOrderRes DoSearchPayLinkOrder(SearchPayLinkOrderReq request)
        {

            // Order search and payment search below use different request types, so their filters
            // are not shared.
            var response = SendRequest<SearchPayLinkOrderRes>(request, MerchantServiceActions.SEARCH_PAYLINK_ORDER);
            return response;
        }

        public SearchPayLinkOrderPaymentRes DoSearchPayLinkOrderTransaction(SearchPayLinkOrderPaymentReq request)
        {

            // The method name says Transaction, but the action sent is
            // SEARCH_PAYLINK_ORDER_PAYMENT.
            var response = SendRequest<SearchPayLinkOrderPaymentRes>(request, MerchantServiceActions.SEARCH_PAYLINK_ORDER_PAYMENT);
            return response;
        }

        /// <summary>
        /// Gets the braronia code information 
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetBraroNiaCodeRes GetBraroNiaCode(GetBraroNiaCodeReq request)
        {
            // Single-code lookup with its own request type, GetBraroNiaCodeReq.
            GetBraroNiaCodeRes response = SendRequest<GetBraroNiaCodeRes>(request, MerchantServiceActions.GET_BRARONIA_CODE);
            return response;
        }

        /// <summary>
        /// Gets the all braronia code information
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetAllBraroNiaCodeRes GetAllBraroNiaCode(GetParentChildWalletReq request)
        {
            // Reuses GetParentChildWalletReq, the request type of GetParentChildWallet, but sends
            // GET_ALL_BRARONIA_CODE and expects a different response.
            GetAllBraroNiaCodeRes response = SendRequest<GetAllBraroNiaCodeRes>(request, MerchantServiceActions.GET_ALL_BRARONIA_CODE);
            return response;
        }

        /// <summary>
        /// Checks the wallet number if already exists or not
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public CheckWalletNumberRes CheckWalletNumber(CheckWalletNumberReq request)
        {
            // The existence answer is carried in CheckWalletNumberRes, and this method passes it
            // back unexamined.
            CheckWalletNumberRes response = SendRequest<CheckWalletNumberRes>(request, MerchantServiceActions.CHECK_WALLET_NUMBER);
            return response;
        }

        /// <summary>
        /// Gets the merchant ID by token
        /// </summary>
        /// <param name="request">The request merchant token</param>
        /// <returns></returns>
        public GetNewMerchantIdRes GetNewMerchantId(GetNewMerchantIdReq request)
        {
            // The request carries the merchant token, and the action sent is GET_NEW_MERCHANT_ID.
            GetNewMerchantIdRes response = SendRequest<GetNewMerchantIdRes>(request, MerchantServiceActions.GET_NEW_MERCHANT_ID);
            return response;
        }


        /// <summary>
        /// Gets the single mvisa bin merchant.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public MVisaBinMerchantRes MVisaBinMerchant(MVisaBinMerchantReq request)
        {
            // Sends GET_SINGLE_MVISA_BIN_MERCHANT, so one record is requested rather than a list.
            MVisaBinMerchantRes response = SendRequest<MVisaBinMerchantRes>(request, MerchantServiceActions.GET_SINGLE_MVISA_BIN_MERCHANT);
            return response;
        }

        public UnregisterMobileRes UnRegisterMobile(UnregisterMobileReq request)
        {

            // Like every method here, it passes the request through and returns the response
            // without changes or checks.
            var response = SendRequest<UnregisterMobileRes>(request, MerchantServiceActions.UNREGISTER_MOBILE);
            return response;
        }

        public ForceAdviceRes ForceAdvice(ForceAdviceReq request)
        {

            // Sends FORCE_ADVICE with the request as given; no fields are set or checked here.
            var response = SendRequest<ForceAdviceRes>(request, MerchantServiceActions.FORCE_ADVICE);
            return response;
        }

        public DepositRes Deposit(DepositReq request)
        {

            // Sends DEPOSIT. As with the other wrappers, any validation or posting happens beyond
            // this class.
            var response = SendRequest<DepositRes>(request, MerchantServiceActions.DEPOSIT);
            return response;
        }

        public mVisaAccountRes mVisaAccount(mVisaAccountReq request)
        {

            // Sends MVISA_ACCOUNT and returns mVisaAccountRes directly.
            var response = SendRequest<mVisaAccountRes>(request, MerchantServiceActions.MVISA_ACCOUNT);
            return response;
        }

        /// <summary>
        /// Gets all merchants wallets
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetParentChildWalletRes GetParentChildWallet(GetParentChildWalletReq request)
        {

            // Shares its request type with GetAllBraroNiaCode, so changes to
            // GetParentChildWalletReq reach both operations.
            var response = SendRequest<GetParentChildWalletRes>(request, MerchantServiceActions.GET_PARENT_CHILD_WALLET);
            return response;
        }

        public GetMerchantMDRExceptionalAvailableFromBankRes GetMerchantMDRExceptionalAvailableFromBank(GetMerchantMDRExceptionalAvailableFromBankReq request)
        {
            // Sends GET_MERCHANT_MDR_EXCEPTIONAL_AVAILABLE_FROM_BANK, which is separate from the
            // GET_MERCHANT_MDR_EXCEPTIONAL action used further down.
            var response = SendRequest<GetMerchantMDRExceptionalAvailableFromBankRes>(request, MerchantServiceActions.GET_MERCHANT_MDR_EXCEPTIONAL_AVAILABLE_FROM_BANK);
            return response;
        }

        /// <summary>
        /// Gets the fetch merchant MDR data.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public FetchMerchantMDRTemplateRes FetchMerchantMDRTemplate(FetchMerchantMDRTemplateReq request)
        {

            // The template fetch uses FETCH_MERCHANT_MDR_TEMPLATE and its own message pair.
            var response = SendRequest<FetchMerchantMDRTemplateRes>(request, MerchantServiceActions.FETCH_MERCHANT_MDR_TEMPLATE);
            return response;
        }

        /// <summary>
        /// Gets the order details.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetOrderDetailsResponse GetOrderDetails(GetOrderDetailsRequest request)
        {
             // Returns the call's result directly. This behaves the same as the var-then-return
             // form used in the methods above.
             return SendRequest<GetOrderDetailsResponse>(request, MerchantServiceActions.GET_ORDER_DETAILS);
        }

        public ValidateBulkMerchantRes ValidateBulkMerchant(ValidateBulkMerchantReq request)
        {

            // Validates bulk merchant input only; the save and stop steps for bulk merchants are
            // SaveBulkMerchant and StopSaveBulkMerchant.
            return SendRequest<ValidateBulkMerchantRes>(request, MerchantServiceActions.VALIDATE_BULK_MERCHANT);
        }

        public ValidateBulkR2PRes ValidateBulkR2P(ValidateBulkR2PReq request)
        {

            // First of the bulk R2P calls in this class. Validation, search, save, send and stop
            // each have their own action.
            return SendRequest<ValidateBulkR2PRes>(request, MerchantServiceActions.VALIDATE_BULK_R2P);
        }

        public SearchBulkR2PMasterRes SearchBulkR2PMaster(SearchBulkR2PMasterReq request)
        {

            // Master-level search. Per-row results come from SearchBulkR2PDetails.
            return SendRequest<SearchBulkR2PMasterRes>(request, MerchantServiceActions.SEARCH_BULK_R2P_MASTER);
        }

        public SearchBulkR2PDetailsRes SearchBulkR2PDetails(SearchBulkR2PDetailsReq request)
        {
            // Detail-level search under SEARCH_BULK_R2P_DETAILS.
            return SendRequest<SearchBulkR2PDetailsRes>(request, MerchantServiceActions.SEARCH_BULK_R2P_DETAILS);
        }

        public SaveBulkR2PRes SaveBulkR2P(SaveBulkR2PReq request)
        {
            // Saves the bulk R2P and returns SaveBulkR2PRes unchecked.
            return SendRequest<SaveBulkR2PRes>(request, MerchantServiceActions.SAVE_BULK_R2P);
        }

        public SendR2PRes SendR2P(SendR2PReq request)
        {

            // SendR2P has its own action, SEND_R2P, separate from saving. This class does not
            // enforce calling one before the other.
            return SendRequest<SendR2PRes>(request, MerchantServiceActions.SEND_R2P);
        }


        public StopSaveBulkR2PRes StopSaveBulkR2P(StopSaveBulkR2PReq request)
        {

            // Maps to STOP_BULK_R2P_SAVE. Note that the action name orders its words differently
            // from the method name.
            return SendRequest<StopSaveBulkR2PRes>(request, MerchantServiceActions.STOP_BULK_R2P_SAVE);
        }


        public SearchBulkMerchantMasterRes SearchBulkMerchantMaster(SearchBulkMerchantMasterReq request)
        {

            // Master-level search of bulk merchant uploads.
            return SendRequest<SearchBulkMerchantMasterRes>(request, MerchantServiceActions.SEARCH_BULK_MERCHANT_MASTER);
        }

        public SearchBulkMerchantDetailsRes SearchBulkMerchantDetails(SearchBulkMerchantDetailsReq request)
        {
            // Detail-level search that pairs with SearchBulkMerchantMaster.
            return SendRequest<SearchBulkMerchantDetailsRes>(request, MerchantServiceActions.SEARCH_BULK_MERCHANT_DETAILS);
        }

        public SaveBulkMerchantRes SaveBulkMerchant(SaveBulkMerchantReq request)
        {
            // Saves bulk merchants; the returned SaveBulkMerchantRes is not examined here.
            return SendRequest<SaveBulkMerchantRes>(request, MerchantServiceActions.SAVE_BULK_MERCHANT);
        }

        public StopSaveBulkMerchantRes StopSaveBulkMerchant(StopSaveBulkMerchantReq request)
        {
            // The action is BULK_MERCHANT_STOP_SAVE, whose word order differs from the R2P and
            // refund stop actions.
            return SendRequest<StopSaveBulkMerchantRes>(request, MerchantServiceActions.BULK_MERCHANT_STOP_SAVE);
        }

        /// <summary>
        /// Gets the merchant MDR and exceptional data.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetMerchantMDRAndExceptionRes GetMerchantMDRAndExceptional(GetMerchantMDRAndExceptionReq request)
        {

            // Combined MDR-and-exceptional fetch, distinct from the separate
            // GetMerchantExceptional and GetMerchantMDRData calls.
            var response = SendRequest<GetMerchantMDRAndExceptionRes>(request, MerchantServiceActions.GET_MERCHANT_MDR_EXCEPTIONAL);
            return response;
        }


        /// <summary>
        /// Gets the Merchant exceptional.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetMerchantExceptionalRes GetMerchantExceptional(GetMerchantExceptionalReq request)
        {

            // GetMerchantMDRData sends the same request type and expects the same response type.
            // Only this action, GET_MERCHANT_EXCEPTIONAL, tells them apart.
            var response = SendRequest<GetMerchantExceptionalRes>(request, MerchantServiceActions.GET_MERCHANT_EXCEPTIONAL);
            return response;
        }


        /// <summary>
        /// Gets the Merchant MDR data.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        public GetMerchantExceptionalRes GetMerchantMDRData(GetMerchantExceptionalReq request)
        {

            // Identical in types to GetMerchantExceptional; the only difference is the action,
            // GET_MERCHANT_MDR_DATA.
            var response = SendRequest<GetMerchantExceptionalRes>(request, MerchantServiceActions.GET_MERCHANT_MDR_DATA);
            return response;
        }

        #region IC Bulk Order
        public SaveBulkOrderUploadFileRes DoSaveBulkOrderUploadFile(SaveBulkOrderUploadFileReq request)
        {

            // Saves an uploaded bulk order file under SAVE_BULK_ORDER.
            var response = SendRequest<SaveBulkOrderUploadFileRes>(request, MerchantServiceActions.SAVE_BULK_ORDER);
            return response;
        }

        public SearchBulkOrderUploadFileRes DoSearchBulkOrderUploadFile(SearchBulkOrderUploadFileReq request)
        {
            // Searches the uploaded bulk order files and returns the response unchanged.
            var response = SendRequest<SearchBulkOrderUploadFileRes>(request, MerchantServiceActions.SEARCH_BULK_ORDER);
            return response;
        }

        public FetchBulkOrderUploadFileRes DoGetBulkOrderFile(FetchBulkOrderUploadFileReq request)
        {
            // Fetches one bulk order file by request under GET_BULK_ORDER.
            var response = SendRequest<FetchBulkOrderUploadFileRes>(request, MerchantServiceActions.GET_BULK_ORDER);
            return response;
        }

        public ResendOrderNotificationRes ResendOrderNotificationData(ResendOrderNotificationReq request)
        {

            // Resends the order notification through RESEND_ORDER_NOTIFICATION; any check of the
            // result is left to the caller.
            return SendRequest<ResendOrderNotificationRes>(request, MerchantServiceActions.RESEND_ORDER_NOTIFICATION);
        }
        #endregion

        #region Bulk Refund
        public ValidateBulkRefundRes ValidateBulkRefund(ValidateBulkRefundReq request)
        {
            // Refund validation has no dependency on the later refund calls in this class.
            return SendRequest<ValidateBulkRefundRes>(request, MerchantServiceActions.VALIDATE_BULK_REFUND);
        }

        public SearchBulkRefundMasterRes SearchBulkRefundMaster(SearchBulkRefundMasterReq request)
        {
            // Master-level refund search. Per-row results come from SearchBulkRefundDetails.
            return SendRequest<SearchBulkRefundMasterRes>(request, MerchantServiceActions.SEARCH_BULK_REFUND_MASTER);
        }

        public SearchMerchantBalanceRes SearchMerchantBalance(SearchMerchantBalanceReq request)
        {
            // The balance search sits in the refund region but uses its own message types and
            // action.
            return SendRequest<SearchMerchantBalanceRes>(request, MerchantServiceActions.SEARCH_MERCHANT_BALANCE);
        }
        public SearchMerchantNegativeBalanceRes SearchMerchantNegativeBalance(SearchMerchantNegativeBalanceReq request)
        {
            // Uses a separate action from SearchMerchantBalance, and a distinct response type.
            return SendRequest<SearchMerchantNegativeBalanceRes>(request, MerchantServiceActions.SEARCH_MERCHANT_NEGATIVE_BALANCE);
        }

        public SearchBulkRefundDetailsRes SearchBulkRefundDetails(SearchBulkRefundDetailsReq request)
        {
            // Detail-level refund search under SEARCH_BULK_REFUND_DETAILS.
            return SendRequest<SearchBulkRefundDetailsRes>(request, MerchantServiceActions.SEARCH_BULK_REFUND_DETAILS);
        }

        public SaveBulkRefundRes SaveBulkRefund(SaveBulkRefundReq request)
        {
            // Saves the bulk refund and returns SaveBulkRefundRes as received.
            return SendRequest<SaveBulkRefundRes>(request, MerchantServiceActions.SAVE_BULK_REFUND);
        }

        public StopSaveBulkRefundRes StopSaveBulkRefund(StopSaveBulkRefundReq request)
        {
            // Maps to STOP_SAVING_BULK_REFUND, so the action name differs in form from the method
            // name.
            return SendRequest<StopSaveBulkRefundRes>(request, MerchantServiceActions.STOP_SAVING_BULK_REFUND);
        }
        #endregion
    }
}
