namespace CTMS.Constants
{
    /// <summary>
    /// The action names each service client sends; each value is the constant's own name.
    /// </summary>
    public static class BalanceManagementServiceActions
    {
        /// <summary>
        /// The string, not the constant's name, is what goes on the wire; renaming the constant
        /// alone changes nothing that is sent.
        /// </summary>
        public const string FetchBalanceManagement = "FetchBalanceManagement";
    }

    public static class CountServiceActions
    {
        public const string GetCout = "GetCout";
    }

    /// <summary>
    /// Nothing in these constants ties them to a service address; that comes from the Service
    /// property of whichever client sends them.
    /// </summary>
    public static class DashboardServiceActions
    {
        public const string FetchDashboard = "FetchDashboard";
        public const string FetchMerchantDashboard = "FetchMerchantDashboard";
        public const string FetchAccountSummary = "FetchAccountSummary";
        public const string FetchInactiveTerminalTable = "FetchInactiveTerminalTable";
        public const string FetchActiveTerminals = "FetchActiveTerminals";
    }

    public static class ExchangeRateServiceActions
    {
        public const string SearchExchangeRate = "SearchExchangeRate";
        public const string InsertUpdateExchangeRate = "InsertUpdateExchangeRate";
        public const string DeleteExchangeRate = "DeleteExchangeRate";
        public const string FetchAllExchangeRate = "FetchAllExchangeRate";
        public const string FetchExchangeRate = "FetchExchangeRate";
    }

    public static class HostServiceActions
    {
        public const string SearchHosts = "SearchHosts";
        public const string FetchAll = "FetchAll";
        public const string ValidateHostWithMerchant = "ValidateHostWithMerchant";
        public const string Fetch = "Fetch";
        public const string Save = "Save";
        public const string GetAvailableHostId = "GetAvailableHostId";
    }

    /// <summary>
    /// The two values differ in style, one upper case with underscores and one in Pascal case, so a
    /// new lookup action cannot be written by following a single pattern; it must be copied
    /// exactly.
    /// </summary>
    public static class LookupServiceActions
    {
        public const string FETCH_LOOKUP_DATA = "FETCH_LOOKUP_DATA";
        public const string GetLookupWithSearch = "GetLookupWithSearch";
    }

    /// <summary>
    /// Written in upper case with underscores, unlike every other class here except
    /// LookupServiceActions, which mixes both styles; the value still equals the constant's name,
    /// so a new entry keeps that form only if both are written the same by hand.
    /// </summary>
    public static class MerchantServiceActions
    {
        public const string SEARCH_MERCHANT = "SEARCH_MERCHANT";
        public const string SEARCH_MERCHANT_GRID = "SEARCH_MERCHANT_GRID";
        public const string GET_MERCHANT = "GET_MERCHANT";
        public const string GET_CHILD_MERCHANT = "GET_CHILD_MERCHANT";
        public const string GET_ALL_MERCHANT = "GET_ALL_MERCHANT";
        public const string GET_ALL_MERCHANTS_BY_AGGREGATOR = "GET_ALL_MERCHANTS_BY_AGGREGATOR";
        public const string GET_ALL_CUSTOM_MERCHANT = "GET_ALL_CUSTOM_MERCHANT";
        public const string GET_ALL_MERCHANT_TERMINALS = "GET_ALL_MERCHANT_TERMINALS";
        public const string GET_ASSIGNED_MERCHANT_TERMINALS = "GET_ASSIGNED_MERCHANT_TERMINALS";
        public const string SAVE_MERCHANT = "SAVE_MERCHANT";
        public const string VALIDATE_MERCHANT_ID = "VALIDATE_MERCHANT_ID";
        public const string SEARCH_MERCHANT_BRANCH = "SEARCH_MERCHANT_BRANCH";
        public const string SEARCH_MERCHANT_BATCH = "SEARCH_MERCHANT_BATCH";
        public const string GET_ALL_MERCHANT_BRANCHES = "GET_ALL_MERCHANT_BRANCHES";
        public const string GET_MERCHANT_BRANCH = "GET_MERCHANT_BRANCH";
        public const string GET_MERCHANT_BATCH = "GET_MERCHANT_BATCH";
        public const string SAVE_MERCHANT_BRANCH = "SAVE_MERCHANT_BRANCH";
        public const string SAVE_MERCHANT_BATCH = "SAVE_MERCHANT_BATCH";
        public const string SAVE_PAYLINK_ORDER = "SAVE_PAYLINK_ORDER";
        public const string SAVE_PAYLINK_ORDER_DOCUMENT = "SAVE_PAYLINK_ORDER_DOCUMENT";
        public const string SEARCH_PAYLINK_ORDER = "SEARCH_PAYLINK_ORDER";
        public const string SEARCH_PAYLINK_ORDER_PAYMENT = "SEARCH_PAYLINK_ORDER_PAYMENT";
        public const string GET_BRARONIA_CODE = "GET_BRARONIA_CODE";
        public const string GET_ALL_BRARONIA_CODE = "GET_ALL_BRARONIA_CODE";
        public const string CHECK_WALLET_NUMBER = "CHECK_WALLET_NUMBER";
        public const string GET_NEW_MERCHANT_ID = "GET_NEW_MERCHANT_ID";
        public const string GET_SINGLE_MVISA_BIN_MERCHANT = "GET_SINGLE_MVISA_BIN_MERCHANT";
        public const string UNREGISTER_MOBILE = "UNREGISTER_MOBILE";
        public const string FORCE_ADVICE = "FORCE_ADVICE";
        public const string DEPOSIT = "DEPOSIT";
        public const string MVISA_ACCOUNT = "MVISA_ACCOUNT";
        public const string GET_PARENT_CHILD_WALLET = "GET_PARENT_CHILD_WALLET";
        public const string GET_MERCHANT_MDR_EXCEPTIONAL_AVAILABLE_FROM_BANK = "GET_MERCHANT_MDR_EXCEPTIONAL_AVAILABLE_FROM_BANK";
        public const string FETCH_MERCHANT_MDR_TEMPLATE = "FETCH_MERCHANT_MDR_TEMPLATE";
        public const string GET_ORDER_DETAILS = "GET_ORDER_DETAILS";
        public const string VALIDATE_BULK_MERCHANT = "VALIDATE_BULK_MERCHANT";
        public const string VALIDATE_BULK_R2P = "VALIDATE_BULK_R2P";
        public const string SEARCH_BULK_R2P_MASTER = "SEARCH_BULK_R2P_MASTER";
        public const string SEARCH_BULK_R2P_DETAILS = "SEARCH_BULK_R2P_DETAILS";
        public const string SAVE_BULK_R2P = "SAVE_BULK_R2P";
        public const string SEND_R2P = "SEND_R2P";
        public const string STOP_BULK_R2P_SAVE = "STOP_BULK_R2P_SAVE";
        public const string SEARCH_BULK_MERCHANT_MASTER = "SEARCH_BULK_MERCHANT_MASTER";
        public const string SEARCH_BULK_MERCHANT_DETAILS = "SEARCH_BULK_MERCHANT_DETAILS";
        public const string SAVE_BULK_MERCHANT = "SAVE_BULK_MERCHANT";
        public const string BULK_MERCHANT_STOP_SAVE = "BULK_MERCHANT_STOP_SAVE";
        public const string GET_MERCHANT_MDR_EXCEPTIONAL = "GET_MERCHANT_MDR_EXCEPTIONAL";
        public const string GET_MERCHANT_EXCEPTIONAL = "GET_MERCHANT_EXCEPTIONAL";
        public const string GET_MERCHANT_MDR_DATA = "GET_MERCHANT_MDR_DATA";
        public const string SAVE_BULK_ORDER = "SAVE_BULK_ORDER";
        public const string SEARCH_BULK_ORDER = "SEARCH_BULK_ORDER";
        public const string GET_BULK_ORDER = "GET_BULK_ORDER";
        public const string RESEND_ORDER_NOTIFICATION = "RESEND_ORDER_NOTIFICATION";
        public const string VALIDATE_BULK_REFUND = "VALIDATE_BULK_REFUND";
        public const string SEARCH_BULK_REFUND_MASTER = "SEARCH_BULK_REFUND_MASTER";
        public const string SEARCH_MERCHANT_BALANCE = "SEARCH_MERCHANT_BALANCE";
        public const string SEARCH_MERCHANT_NEGATIVE_BALANCE = "SEARCH_MERCHANT_NEGATIVE_BALANCE";
        public const string SEARCH_BULK_REFUND_DETAILS = "SEARCH_BULK_REFUND_DETAILS";
        public const string SAVE_BULK_REFUND = "SAVE_BULK_REFUND";
        public const string STOP_SAVING_BULK_REFUND = "STOP_SAVING_BULK_REFUND";
    }

    /// <summary>
    /// The Do prefix on the two save actions is part of each value and therefore part of the
    /// request path.
    /// </summary>
    public static class SupportTicketServiceActions
    {
        public const string SearchSupportTicket = "SearchSupportTicket";
        public const string FetchAllSupportTickets = "FetchAllSupportTickets";
        public const string FetchSupportTicket = "FetchSupportTicket";
        public const string DoSaveSupportTicket = "DoSaveSupportTicket";
        public const string DoSaveSupportTicketMessage = "DoSaveSupportTicketMessage";
    }

    /// <summary>
    /// The spelling of these values is part of each request path; separately, SendRequest reads
    /// appSettings under a Services member's name, so renaming a Services member needs the matching
    /// config key renamed too.
    /// </summary>
    public static class SysPrefrenceServiceActions
    {
        public const string FetchSysPrefrence = "FetchSysPrefrence";
        public const string SaveSysPrefrence = "SaveSysPrefrence";
        public const string GetSystemMode = "GetSystemMode";
        public const string UpdateSystemMode = "UpdateSystemMode";
    }

    public static class TerminalServiceActions
    {
        public const string SaveBulkTerminal = "SaveBulkTerminal";
        public const string StopSaveBulkTerminal = "StopSaveBulkTerminal";
        public const string ValidateBulkTerminal = "ValidateBulkTerminal";
        public const string FetchAllTerminal = "FetchAllTerminal";
        public const string FetchTerminal = "FetchTerminal";
        public const string FetchWebTerminalByQRNode = "FetchWebTerminalByQRNode";
        public const string FetchTerminalType = "FetchTerminalType";
        public const string FetchAllTerminalType = "FetchAllTerminalType";
        public const string SearchBulkTerminalDetail = "SearchBulkTerminalDetail";
        public const string SearchBulkTerminalMaster = "SearchBulkTerminalMaster";
        public const string SaveTerminal = "SaveTerminal";
        public const string FetchInventoryTerminal = "FetchInventoryTerminal";
        public const string FetchAllInventoryTerminal = "FetchAllInventoryTerminal";
        public const string SearchInventoryTerminal = "SearchInventoryTerminal";
        public const string SaveInventoryTerminal = "SaveInventoryTerminal";
        public const string SearchInventoryTerminalHistory = "SearchInventoryTerminalHistory";
        public const string SaveBulkInventoryTerminal = "SaveBulkInventoryTerminal";
        public const string SearchTerminal = "SearchTerminal";
        public const string DeployTerminal = "DeployTerminal";
        public const string SearchSimCard = "SearchSimCard";
        public const string FetchSimCard = "FetchSimCard";
        public const string FetchAllSimCard = "FetchAllSimCard";
        public const string SaveSimCard = "SaveSimCard";
        public const string BuildConfigurationProfile = "BuildConfigurationProfile";
        public const string SaveConfigurationProfile = "SaveConfigurationProfile";
        public const string SaveTerminalFile = "SaveTerminalFile";
        public const string FetchPaperRoll = "FetchPaperRoll";
        public const string FetchAllPaperRoll = "FetchAllPaperRoll";
        public const string SaveInventoryPaperRoll = "SaveInventoryPaperRoll";
        public const string SearchInventoryPaperRoll = "SearchInventoryPaperRoll";
        public const string SearchInventoryPaperRollHistory = "SearchInventoryPaperRollHistory";
        public const string FetchTerminalFile = "FetchTerminalFile";
        public const string SearchConfigHistory = "SearchConfigHistory";
        public const string SearchTerminalTemplate = "SearchTerminalTemplate";
        public const string FetchTerminalTemplate = "FetchTerminalTemplate";
        public const string SaveTerminalTemplate = "SaveTerminalTemplate";
        public const string AssignTerminalsToTemplate = "AssignTerminalsToTemplate";
        public const string SearchUpdateTerminalState = "SearchUpdateTerminalState";
        public const string NewTerminalId = "NewTerminalId";
        public const string ValidateAcquirerTerminalId = "ValidateAcquirerTerminalId";
    }

    /// <summary>
    /// Many values here differ only by a word or suffix, such as SearchTransaction and
    /// SearchTransactionGrid; each is matched as a whole string, so nothing treats them as variants
    /// of one another.
    /// </summary>
    public static class TransactionServiceActions
    {
        public const string FetchAllTransactions = "FetchAllTransactions";
        public const string GetTopMerchants = "GetTopMerchants";
        public const string GeoSearchTransactions = "GeoSearchTransactions";
        public const string SearchTransaction = "SearchTransaction";
        public const string SearchTransactionGrid = "SearchTransactionGrid";
        public const string SearchAMSTransaction = "SearchAMSTransaction";
        public const string SearchTransferAfterDeliveryTransaction = "SearchTransferAfterDeliveryTransaction";
        public const string SearchWithdrawalHistory = "SearchWithdrawalHistory";
        public const string SearchWithdrawalHistoryDetails = "SearchWithdrawalHistoryDetails";
        public const string SearchAggAMSTransaction = "SearchAggAMSTransaction";
        public const string FetchTransaction = "FetchTransaction";
        public const string FetchTransactionReceipt = "FetchTransactionReceipt";
        public const string FetchCustomerReceipt = "FetchCustomerReceipt";
        public const string SearchSettlement = "SearchSettlement";
        public const string FetchWalletSettlement = "FetchWalletSettlement";
        public const string SearchTerminalsLastTran = "SearchTerminalsLastTran";
        public const string RefundTransaction = "RefundTransaction";
        public const string CaptureTransaction = "CaptureTransaction";
        public const string VoidAuthTransaction = "VoidAuthTransaction";
        public const string FetchMerchantSettlement = "FetchMerchantSettlement";
        public const string FetchMerchantSettlementLibya = "FetchMerchantSettlementLibya";
        public const string ManualSettlement = "ManualSettlement";
        public const string FetchBillingReport = "FetchBillingReport";
        public const string FetchFees = "FetchFees";
        public const string UpdateFees = "UpdateFees";
        public const string MerchantSVAWithdrawal = "MerchantSVAWithdrawal";
        public const string FetchMerchantBalance = "FetchMerchantBalance";
        public const string MerchantsAvailableWithdrawalBalance = "MerchantsAvailableWithdrawalBalance";
        public const string BulkMerchantSVAWithdrawal = "BulkMerchantSVAWithdrawal";
        public const string AggMerchantWithdrawal = "AggMerchantWithdrawal";
        public const string DebitCreditTransactionRefund = "DebitCreditTransactionRefund";
        public const string LogSendEmail = "LogSendEmail";
        public const string FetchLogSendEmail = "FetchLogSendEmail";
        public const string SendtransactionReceipt = "SendtransactionReceipt";
        public const string ValidateBulkDispute = "ValidateBulkDispute";
        public const string SearchBulkDisputeMaster = "SearchBulkDisputeMaster";
        public const string SearchBulkDisputeDetails = "SearchBulkDisputeDetails";
        public const string SaveBulkDispute = "SaveBulkDispute";
        public const string FetchMomoPayRefundTransactionDetails = "FetchMomoPayRefundTransactionDetails";
    }

    /// <summary>
    /// Because each value equals its constant's name, nameof(UserServiceActions.UserLogin) yields
    /// the same text as the constant; that equality is kept by hand and nothing enforces it.
    /// </summary>
    public static class UserServiceActions
    {
        public const string SearchUsers = "SearchUsers";
        public const string UserLogin = "UserLogin";
        public const string ValidateOtp = "ValidateOtp";
        public const string SaveUser = "SaveUser";
        public const string UpdateUser = "UpdateUser";
        public const string SignOut = "SignOut";
        public const string FetchUser = "FetchUser";
        public const string ActivateUser = "ActivateUser";
        public const string GenerateUserId = "GenerateUserId";
        public const string RegisterUser = "RegisterUser";
        public const string ResetUserPassword = "ResetUserPassword";
        public const string SendEmail = "SendEmail";
        public const string UpdatePasswordReq = "UpdatePasswordReq";
        public const string SessionKeepAlive = "SessionKeepAlive";
        public const string ForgotPasswordTrials = "ForgotPasswordTrials";
        public const string CheckForgotPasswordOtp = "CheckForgotPasswordOtp";
    }
}
