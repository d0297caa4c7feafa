namespace CTMS.Constants
{
    /// <summary>
    /// The back-end services; each name is also the appSettings key that holds its address.
    /// </summary>
    public enum Services
    {
        BalanceManagementService,
        CountService,
        DashboardService,
        ExchangeRateManagement,
        Commapi,
        LookupManagement,
        MERCHANT_MANAGEMENT,
        SupportTicketService,
        SysPrefrenceService,
        Iswitch,
        TransactionService,
        UserManagement
    }
}
