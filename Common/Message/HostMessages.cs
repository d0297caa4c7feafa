// Request and response types passed whole between the clients and their service; no line reads or
// sets a member of them, so they declare none.
namespace Common.Message.HostMessages
{
    public class FetchAllHostReq { }
    public class FetchAllHostRes { }
    public class FetchHostReq { }
    public class FetchHostRes { }
    public class GetNewHostIdReq { }
    public class GetNewHostIdRes { }
    public class SaveHostReq { }
    public class SaveHostRes { }
    public class SearchHostReq { }
    public class SearchHostRes { }
    public class ValidateHostWithMerchantReq { }
    public class ValidateHostWithMerchantRes { }
}
