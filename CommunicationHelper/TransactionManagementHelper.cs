/*
 * Funnels transaction-side calls through one lazily built shared object: searches, fetches,
 * receipts, settlements, refunds, captures, voids, fees, merchant balances and withdrawals, email
 * logging and bulk disputes. Every method does the same thing. It passes its request and one
 * TransactionServiceActions constant to the inherited SendRequest, types the reply by the generic
 * argument, and returns it with no checks of its own. The Service override supplies the
 * transaction service value for all of them. The class holds no state besides the instance field,
 * so the methods can be called in any order.
 */
using Common.Message.TransactionMessages;
using CTMS.Constants;
using System.Threading;

namespace CommunicationHelper
{
    public class TransactionManagementHelper : CommunicationHelperBase
    {
        private static TransactionManagementHelper _instance;
        private TransactionManagementHelper() { }
        public static TransactionManagementHelper Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Only the first CompareExchange against a null field stores its object.
                    // Racing constructions are dropped, and the stored instance is returned.
                    Interlocked.CompareExchange(ref _instance, new TransactionManagementHelper(), null);
                }
                return _instance;
            }
        }
        public FetchAllTransactionRes GetAllTransactions(FetchAllTransactionReq request)
        {
            FetchAllTransactionRes response =
                SendRequest<FetchAllTransactionRes>(request, TransactionServiceActions.FetchAllTransactions);
            return response;
        }
        /// <summary>
        /// The top-merchant and geo search queries each have their own request type and use the
        /// GetTopMerchants and GeoSearchTransactions actions.
        /// </summary>
        public GetTopMerchantRes GetTopMerchantTransactions(GetTopMerchantReq request)
        {
            GetTopMerchantRes response =
                SendRequest<GetTopMerchantRes>(request, TransactionServiceActions.GetTopMerchants);
            return response;
        }
        public GeoSearchTransactionRes GetGeoSearchTransactions(GeoSearchTransactionReq request)
        {
            GeoSearchTransactionRes response =
                SendRequest<GeoSearchTransactionRes>(request, TransactionServiceActions.GeoSearchTransactions);
            return response;
        }
        /// <summary>
        /// SearchTransactions and SearchTransactionsGrid take the same SearchTransactionReq. They
        /// differ only in the action (SearchTransaction or SearchTransactionGrid) and in the
        /// response type the reply is read as, so the same request object can be sent either way.
        /// </summary>
        public SearchTransactionRes SearchTransactions(SearchTransactionReq request)
        {
            SearchTransactionRes response =
                SendRequest<SearchTransactionRes>(request, TransactionServiceActions.SearchTransaction);
            return response;
        }
        public SearchTransactionGridRes SearchTransactionsGrid(SearchTransactionReq request)
        {
            SearchTransactionGridRes response =
                SendRequest<SearchTransactionGridRes>(request, TransactionServiceActions.SearchTransactionGrid);
            return response;
        }
        /// <summary>
        /// SearchAMSTransactions is overloaded: this form takes SearchAMSTransactionReq and the
        /// later form takes SearchAggAMSTransactionReq. The compiler picks one by the argument's
        /// static type, and that choice also decides which action is sent.
        /// </summary>
        public SearchAMSTransactionRes SearchAMSTransactions(SearchAMSTransactionReq request)
        {
            SearchAMSTransactionRes response =
                SendRequest<SearchAMSTransactionRes>(request, TransactionServiceActions.SearchAMSTransaction);
            return response;
        }
        public SearchTransferAfterDeliveryTransactionRes SearchTransferAfterDeliveryTransaction(SearchTransferAfterDeliveryTransactionReq request)
        {
            SearchTransferAfterDeliveryTransactionRes response =
                SendRequest<SearchTransferAfterDeliveryTransactionRes>(request, TransactionServiceActions.SearchTransferAfterDeliveryTransaction);
            return response;
        }
        /// <summary>
        /// Pairs with SearchWithdrawalHistoryDetails below. The two differ in request type,
        /// response type and action.
        /// </summary>
        public SearchWithdrawalHistoryRes SearchWithdrawalHistory(SearchWithdrawalHistoryReq request)
        {
            SearchWithdrawalHistoryRes response =
                SendRequest<SearchWithdrawalHistoryRes>(request, TransactionServiceActions.SearchWithdrawalHistory);
            return response;
        }

        public SearchWithdrawalHistoryDetailsRes SearchWithdrawalHistoryDetails(SearchWithdrawalHistoryDetailsReq request)
        {
            SearchWithdrawalHistoryDetailsRes response =
                SendRequest<SearchWithdrawalHistoryDetailsRes>(request, TransactionServiceActions.SearchWithdrawalHistoryDetails);
            return response;
        }
        /// <summary>
        /// This overload of SearchAMSTransactions is chosen when the argument is a
        /// SearchAggAMSTransactionReq. It sends the SearchAggAMSTransaction action and returns the
        /// aggregate response type.
        /// </summary>
        public SearchAggAMSTransactionRes SearchAMSTransactions(SearchAggAMSTransactionReq request)
        {
            SearchAggAMSTransactionRes response =
                SendRequest<SearchAggAMSTransactionRes>(request, TransactionServiceActions.SearchAggAMSTransaction);
            return response;
        }
        /// <summary>
        /// Fetches one transaction through the FetchTransaction action, while GetAllTransactions
        /// above uses FetchAllTransactions with its own request type.
        /// </summary>
        public FetchTransactionRes GetTransaction(FetchTransactionReq request)
        {
            FetchTransactionRes response =
                SendRequest<FetchTransactionRes>(request, TransactionServiceActions.FetchTransaction);
            return response;
        }
        /// <summary>
        /// There are two receipt fetches. FetchReceipt uses FetchTransactionReceipt and
        /// FetchCustomerReceipt uses FetchCustomerReceipt, each with its own request and response
        /// pair.
        /// </summary>
        public FetchTransactionReceiptRes FetchReceipt(FetchTransactionReceiptReq request)
        {
            FetchTransactionReceiptRes response =
                SendRequest<FetchTransactionReceiptRes>(request, TransactionServiceActions.FetchTransactionReceipt);
            return response;
        }
        public FetchCustomerReceiptRes FetchCustomerReceipt(FetchCustomerReceiptReq request)
        {
            FetchCustomerReceiptRes response =
                SendRequest<FetchCustomerReceiptRes>(request, TransactionServiceActions.FetchCustomerReceipt);
            return response;
        }
        /// <summary>
        /// SearchSettlement, FetchWalletSettlement and the merchant settlement fetches below each
        /// use their own action.
        /// </summary>
        public SearchSettlementRes SearchSettlement(SearchSettlementReq request)
        {
            SearchSettlementRes response =
                SendRequest<SearchSettlementRes>(request, TransactionServiceActions.SearchSettlement);
            return response;
        }
        public FetchWalletSettlementRes FetchWalletSettlement(FetchWalletSettlementReq request)
        {
            FetchWalletSettlementRes response =
                SendRequest<FetchWalletSettlementRes>(request, TransactionServiceActions.FetchWalletSettlement);
            return response;
        }
        /// <summary>
        /// The action constant keeps the shortened name SearchTerminalsLastTran.
        /// </summary>
        public SearchTerminalsLastTransactionRes SearchTerminalsLastTransaction(SearchTerminalsLastTransactionReq request)
        {
            SearchTerminalsLastTransactionRes response =
                SendRequest<SearchTerminalsLastTransactionRes>(request, TransactionServiceActions.SearchTerminalsLastTran);
            return response;
        }
        /// <summary>
        /// Refund, capture and void-auth each send a single request under its own action. The
        /// result, success or not, is whatever response SendRequest returns.
        /// </summary>
        public RefundTransactionRes RefundTransaction(RefundTransactionReq request)
        {
            RefundTransactionRes response =
                SendRequest<RefundTransactionRes>(request, TransactionServiceActions.RefundTransaction);
            return response;
        }
        public CaptureTransactionRes CaptureTransaction(CaptureTransactionReq request)
        {
            CaptureTransactionRes response =
                SendRequest<CaptureTransactionRes>(request, TransactionServiceActions.CaptureTransaction);
            return response;
        }
        public VoidAuthTransactionRes VoidAuthTransaction(VoidAuthTransactionReq request)
        {
            VoidAuthTransactionRes response =
                SendRequest<VoidAuthTransactionRes>(request, TransactionServiceActions.VoidAuthTransaction);
            return response;
        }
        /// <summary>
        /// FetchMerchantSettlement and FetchMerchantSettlementLibya share request and response
        /// types and differ only in the action constant, so the same request object can go to
        /// either.
        /// </summary>
        public FetchMerchantSettlementRes FetchMerchantSettlement(FetchMerchantSettlementReq request)
        {
            FetchMerchantSettlementRes response =
                SendRequest<FetchMerchantSettlementRes>(request, TransactionServiceActions.FetchMerchantSettlement);
            return response;
        }
        public FetchMerchantSettlementRes FetchMerchantSettlementLibya(FetchMerchantSettlementReq request)
        {
            FetchMerchantSettlementRes response =
                SendRequest<FetchMerchantSettlementRes>(request,
                    TransactionServiceActions.FetchMerchantSettlementLibya);
            return response;
        }
        /// <summary>
        /// Sends the ManualSettlement action and returns the reply as ManualSettlementRes without
        /// inspecting it.
        /// </summary>
        public ManualSettlementRes ManualSettlement(ManualSettlementReq request)
        {
            ManualSettlementRes response = SendRequest
                <ManualSettlementRes>(request, TransactionServiceActions.ManualSettlement);
            return response;
        }
        public FetchBillingReportRes FetchBillingReport(FetchBillingReportReq request)
        {
            FetchBillingReportRes response =
                SendRequest<FetchBillingReportRes>(request, TransactionServiceActions.FetchBillingReport);
            return response;
        }
        /// <summary>
        /// FetchFees and UpdateFees return the SendRequest result directly instead of through a
        /// local. The behaviour is the same as in the other methods.
        /// </summary>
        public FetchFeesRes FetchFees(FetchFeesReq request)
        {
            return SendRequest<FetchFeesRes>(request, TransactionServiceActions.FetchFees);
        }
        public UpdateFeesRes UpdateFees(UpdateFeesReq request)
        {
            return SendRequest<UpdateFeesRes>(request, TransactionServiceActions.UpdateFees);
        }
        /// <summary>
        /// This is the single merchant withdrawal. BulkMerchantSVAWithdrawal below takes a
        /// BulkMerchantWithdrawalAMSReq under its own action, and AggMerchantWithdrawal uses a
        /// separate aggregate action.
        /// </summary>
        public MerchantWithdrawalAMSRes MerchantSVAWithdrawal(MerchantWithdrawalAMSReq request)
        {
            MerchantWithdrawalAMSRes response = SendRequest
                <MerchantWithdrawalAMSRes>(request, TransactionServiceActions.MerchantSVAWithdrawal);
            return response;
        }

        /// <summary>
        /// FetchMerchantBalance and FetchMerchantAvailableWithdrawalBalance use different actions
        /// and response types, so a caller gets the balance reply and the
        /// available-withdrawal-balance reply through separate calls.
        /// </summary>
        public FetchMerchantBalanceRes FetchMerchantBalance(FetchMerchantBalanceReq request)
        {
            FetchMerchantBalanceRes response = SendRequest
                <FetchMerchantBalanceRes>(request, TransactionServiceActions.FetchMerchantBalance);
            return response;
        }
        public MerchantsAvailableWithdrawalBalanceRes FetchMerchantAvailableWithdrawalBalance(MerchantsAvailableWithdrawalBalanceReq request)
        {
            MerchantsAvailableWithdrawalBalanceRes response = SendRequest<MerchantsAvailableWithdrawalBalanceRes>(request,
                TransactionServiceActions.MerchantsAvailableWithdrawalBalance);
            return response;
        }
        public BulkMerchantWithdrawalAMSRes BulkMerchantSVAWithdrawal(BulkMerchantWithdrawalAMSReq request)
        {
            BulkMerchantWithdrawalAMSRes response = SendRequest<BulkMerchantWithdrawalAMSRes>
                (request, TransactionServiceActions.BulkMerchantSVAWithdrawal);
            return response;
        }
        public AggMerchantWithdrawalRes AggMerchantWithdrawal(AggMerchantWithdrawalReq request)
        {
            AggMerchantWithdrawalRes response = SendRequest
                <AggMerchantWithdrawalRes>(request, TransactionServiceActions.AggMerchantWithdrawal);
            return response;
        }

        /// <summary>
        /// The method name does not say so, but the action sent is DebitCreditTransactionRefund.
        /// </summary>
        public DebitCreditTransactionRes DebitCreditTransaction(DebitCreditTransactionReq request)
        {
            DebitCreditTransactionRes response =
                SendRequest<DebitCreditTransactionRes>(request,
                TransactionServiceActions.DebitCreditTransactionRefund);
            return response;
        }

        /// <summary>
        /// Email logging is split over LogSendEmail and FetchLogSendEmail, each with its own
        /// request, response and action. SendtransactionReceipt below is a third, separate action.
        /// </summary>
        public LogSendEmailRes LogSendEmail(LogSendEmailReq request)
        {
            LogSendEmailRes response = SendRequest
                <LogSendEmailRes>(request, TransactionServiceActions.LogSendEmail);
            return response;
        }
        public FetchLogSendEmailRes FetchLogSendEmail(FetchLogSendEmailReq request)
        {
            FetchLogSendEmailRes response = SendRequest
                <FetchLogSendEmailRes>(request, TransactionServiceActions.FetchLogSendEmail);
            return response;
        }
        public SendtransactionReceiptRes SendtransactionReceipt(SendtransactionReceiptReq request)
        {
            SendtransactionReceiptRes response = SendRequest
                <SendtransactionReceiptRes>(request, TransactionServiceActions.SendtransactionReceipt);
            return response;
        }
        /// <summary>
        /// Bulk disputes use four independent actions: validate, search master, search details and
        /// save. This class imposes no order among them, so any required sequence, such as
        /// validating before saving, has to be kept by the caller.
        /// </summary>
        public ValidateBulkDisputeRes ValidateBulkDispute(ValidateBulkDisputeReq request)
        {
            ValidateBulkDisputeRes response = SendRequest
                <ValidateBulkDisputeRes>(request, TransactionServiceActions.ValidateBulkDispute);
            return response;
        }
        public SearchBulkDisputeMasterRes SearchBulkDisputeMaster(SearchBulkDisputeMasterReq request)
        {
            SearchBulkDisputeMasterRes response = SendRequest
                <SearchBulkDisputeMasterRes>(request, TransactionServiceActions.SearchBulkDisputeMaster);
            return response;
        }
        public SearchBulkDisputeDetailsRes SearchBulkDisputeDetails(SearchBulkDisputeDetailsReq request)
        {
            SearchBulkDisputeDetailsRes response = SendRequest
                <SearchBulkDisputeDetailsRes>(request, TransactionServiceActions.SearchBulkDisputeDetails);
            return response;
        }
        public SaveBulkDisputeRes SaveBulkDispute(SaveBulkDisputeReq request)
        {
            SaveBulkDisputeRes response = SendRequest
                <SaveBulkDisputeRes>(request, TransactionServiceActions.SaveBulkDispute);
            return response;
        }

        /// <summary>
        /// The method name ends in TransactionsDetails, while its request, response and action
        /// names end in TransactionDetails.
        /// </summary>
        public FetchMomoPayRefundTransactionDetailsRes FetchMomoPayRefundTransactionsDetails(FetchMomoPayRefundTransactionDetailsReq request)
        {
            FetchMomoPayRefundTransactionDetailsRes response = SendRequest
                <FetchMomoPayRefundTransactionDetailsRes>(request,
                    TransactionServiceActions.FetchMomoPayRefundTransactionDetails);
            return response;
        }
        /// <summary>
        /// Overrides the base property with Services.TransactionService, the one Services value
        /// this class exposes to its base.
        /// </summary>
        protected override Services Service
        {
            get { return Services.TransactionService; }
        }
    }
}
