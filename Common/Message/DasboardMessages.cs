// Request and response types passed whole between the clients and their service; no line reads or
// sets a member of them, so they declare none.
namespace Common.Message.DasboardMessages
{
    public class FetchAccountSummaryReq { }
    public class FetchAccountSummaryRes { }
    public class FetchActiveTerminalsReq { }
    public class FetchActiveTerminalsRes { }
    public class FetchBankDashboardReq { }
    public class FetchBankDashboardRes { }
    public class FetchInactiveTerminalTableReq { }
    public class FetchInactiveTerminalTableRes { }
    public class FetchMerchantDashboardReq { }
    public class FetchMerchantDashboardRes { }
}
