// Request and response types passed whole between the clients and their service; no line reads or
// sets a member of them, so they declare none.
namespace Common.Message.SysPrefrencesMessages
{
    public class FetchSysPrefrenceReq { }
    public class FetchSysPrefrenceRes { }
    public class GetSystemModeReq { }
    public class GetSystemModeRes { }
    public class SaveSysPrefrenceReq { }
    public class SaveSysPrefrenceRes { }
    public class UpdateSystemModeReq { }
    public class UpdateSystemModeRes { }
}
