// Request and response types passed whole between the clients and their service; no line reads or
// sets a member of them, so they declare none.
namespace Common.Message.SupportTicketMessages
{
    public class FetchAllSupportTicketReq { }
    public class FetchAllSupportTicketRes { }
    public class FetchSupportTicketReq { }
    public class FetchSupportTicketRes { }
    public class SaveSupportTicketReq { }
    public class SaveSupportTicketRes { }
    public class SaveTicketMessageReq { }
    public class SaveTicketMessageRes { }
    public class SearchSupportTicketReq { }
    public class SearchSupportTicketRes { }
}
