// Request and response types passed whole between the clients and their service; no line reads or
// sets a member of them, so they declare none.
namespace Common.Message.MerchantMessages.InvoiceCloudMessages
{
    public class FetchBulkOrderUploadFileReq { }
    public class FetchBulkOrderUploadFileRes { }
    public class GetOrderDetailsRequest { }
    public class GetOrderDetailsResponse { }
    public class ResendOrderNotificationReq { }
    public class ResendOrderNotificationRes { }
    public class SaveBulkOrderUploadFileReq { }
    public class SaveBulkOrderUploadFileRes { }
    public class SavePayLinkOrderDocumentReq { }
    public class SavePayLinkOrderDocumentRes { }
    public class SavePayLinkOrderReq { }
    public class SavePayLinkOrderRes { }
    public class SearchBulkOrderUploadFileReq { }
    public class SearchBulkOrderUploadFileRes { }
    public class SearchPayLinkOrderPaymentReq { }
    public class SearchPayLinkOrderPaymentRes { }
    public class SearchPayLinkOrderReq { }
    public class SearchPayLinkOrderRes { }
}
