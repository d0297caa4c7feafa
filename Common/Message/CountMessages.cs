// Request and response types passed whole between the clients and their service; no line reads or
// sets a member of them, so they declare none.
namespace Common.Message.CountMessages
{
    public class FetchCountReq { }
    public class FetchCountRes { }
}
