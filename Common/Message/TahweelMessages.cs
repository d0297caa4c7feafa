// Request and response types passed whole between the clients and their service; no line reads or
// sets a member of them, so they declare none.
namespace Common.Message.TahweelMessages
{
    public class CheckWalletNumberReq { }
    public class CheckWalletNumberRes { }
    public class GetAllBraroNiaCodeRes { }
    public class GetBraroNiaCodeReq { }
    public class GetBraroNiaCodeRes { }
    public class GetParentChildWalletReq { }
    public class GetParentChildWalletRes { }
}
