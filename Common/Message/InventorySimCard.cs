// Request and response types passed whole between the clients and their service; no line reads or
// sets a member of them, so they declare none.
namespace Common.Message.TerminalMessages.InventorySimCard
{
    public class FetchAllInventorySimCardReq { }
    public class FetchAllInventorySimCardRes { }
    public class FetchInventorySimCardReq { }
    public class FetchInventorySimCardRes { }
    public class SaveInventorySimCardReq { }
    public class SaveInventorySimCardRes { }
    public class SearchInventorySimCardReq { }
    public class SearchInventorySimCardRes { }
}
