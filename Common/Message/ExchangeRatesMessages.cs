// Request and response types passed whole between the clients and their service; no line reads or
// sets a member of them, so they declare none.
namespace Common.Message.ExchangeRatesMessages
{
    public class DeleteExchangeRateReq { }
    public class DeleteExchangeRateRes { }
    public class FetchAllExchangeRateReq { }
    public class FetchAllExchangeRateRes { }
    public class FetchExchangeRateReq { }
    public class FetchExchangeRateRes { }
    public class SaveExchangeRateReq { }
    public class SaveExchangeRateRes { }
    public class SearchExchangeRateReq { }
    public class SearchExchangeRateRes { }
}
