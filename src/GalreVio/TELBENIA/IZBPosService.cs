/*
 * Declares the WCF service contract for the card service that ZBPosServiceClient implements. Every
 * operation takes one JSON string and returns a string, so request and response formats are set by
 * whatever the callers serialise, not by this contract. Each operation is declared twice: once as
 * a blocking method and once as a Task-returning method with the same Action and ReplyAction. WCF
 * treats each such pair as one operation, so both forms send and receive the identical SOAP
 * message.
 */
using System;
using System.Threading.Tasks;
using System.ServiceModel;

namespace GalreVio.TELBENIA
{
    /// <summary>
    /// Client endpoints in configuration name their contract by this ConfigurationName. Renaming
    /// the interface leaves it unchanged, but editing this string requires updating the endpoint's
    /// contract attribute to match.
    /// </summary>
    [ServiceContract(ConfigurationName = "GalreVio.TELBENIA.IZBPosService")]
    public interface IZBPosService
    {
        /// <summary>
        /// 获取版本信息
        /// </summary>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/GetVersion", ReplyAction = "http://tempuri.org/IZBPosService/GetVersionResponse")]
        string GetVersion();

        /// <summary>
        /// GetVersionAsync takes no argument, like GetVersion. Awaiting it yields the same string
        /// the blocking call returns.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/GetVersion", ReplyAction = "http://tempuri.org/IZBPosService/GetVersionResponse")]
        Task<string> GetVersionAsync();


        /// <summary>
        /// 获取卡片信息
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/GetCardInfo", ReplyAction = "http://tempuri.org/IZBPosService/GetCardInfoResponse")]
        string GetCardInfo(string jsonReq);

        /// <summary>
        /// Keep this Action and ReplyAction equal to GetCardInfo's so both methods stay one
        /// operation on the wire.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/GetCardInfo", ReplyAction = "http://tempuri.org/IZBPosService/GetCardInfoResponse")]
        Task<string> GetCardInfoAsync(string jsonReq);


        /// <summary>
        /// 卡消费
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ConsumeCard", ReplyAction = "http://tempuri.org/IZBPosService/ConsumeCardResponse")]
        string ConsumeCard(string jsonReq);

        /// <summary>
        /// The async card consumption sends the same jsonReq payload as ConsumeCard. Only the
        /// calling thread's waiting differs.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ConsumeCard", ReplyAction = "http://tempuri.org/IZBPosService/ConsumeCardResponse")]
        Task<string> ConsumeCardAsync(string jsonReq);


        /// <summary>
        /// 积分消费
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ConsumeScore", ReplyAction = "http://tempuri.org/IZBPosService/ConsumeScoreResponse")]
        string ConsumeScore(string jsonReq);

        /// <summary>
        /// Shares ConsumeScore's Action. Changing one attribute without the other splits the pair
        /// into separate operations.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ConsumeScore", ReplyAction = "http://tempuri.org/IZBPosService/ConsumeScoreResponse")]
        Task<string> ConsumeScoreAsync(string jsonReq);


        /// <summary>
        /// 卡消费取消
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ConsumeCancel", ReplyAction = "http://tempuri.org/IZBPosService/ConsumeCancelResponse")]
        string ConsumeCancel(string jsonReq);

        /// <summary>
        /// The Task form of ConsumeCancel. The reply is the same raw string, and the caller still
        /// has to parse it.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ConsumeCancel", ReplyAction = "http://tempuri.org/IZBPosService/ConsumeCancelResponse")]
        Task<string> ConsumeCancelAsync(string jsonReq);


        /// <summary>
        /// 积分消费（支付并直接消费积分）
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ConsumeHandsel", ReplyAction = "http://tempuri.org/IZBPosService/ConsumeHandselResponse")]
        string ConsumeHandsel(string jsonReq);

        /// <summary>
        /// Mirrors ConsumeHandsel. The contract defines no fault types, so service errors surface
        /// as exceptions from the channel.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ConsumeHandsel", ReplyAction = "http://tempuri.org/IZBPosService/ConsumeHandselResponse")]
        Task<string> ConsumeHandselAsync(string jsonReq);


        /// <summary>
        /// 微信支付宝日结结算
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ZBSettleTrade", ReplyAction = "http://tempuri.org/IZBPosService/ZBSettleTradeResponse")]
        string ZBSettleTrade(string jsonReq);

        /// <summary>
        /// The async twin of ZBSettleTrade, bound to the same Action URI.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ZBSettleTrade", ReplyAction = "http://tempuri.org/IZBPosService/ZBSettleTradeResponse")]
        Task<string> ZBSettleTradeAsync(string jsonReq);


        /// <summary>
        /// 订单信息
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/GetOrderInfo", ReplyAction = "http://tempuri.org/IZBPosService/GetOrderInfoResponse")]
        string GetOrderInfo(string jsonReq);

        /// <summary>
        /// Returns the same response string as GetOrderInfo once the Task completes.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/GetOrderInfo", ReplyAction = "http://tempuri.org/IZBPosService/GetOrderInfoResponse")]
        Task<string> GetOrderInfoAsync(string jsonReq);


        /// <summary>
        /// 终端总日结金额
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/GetTerminalInfo", ReplyAction = "http://tempuri.org/IZBPosService/GetTerminalInfoResponse")]
        string GetTerminalInfo(string jsonReq);

        /// <summary>
        /// GetTerminalInfo pair. The payload format is decided entirely by the JSON the caller
        /// builds.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/GetTerminalInfo", ReplyAction = "http://tempuri.org/IZBPosService/GetTerminalInfoResponse")]
        Task<string> GetTerminalInfoAsync(string jsonReq);


        /// <summary>
        /// 获取支付密钥
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/GetZBWeAliKey", ReplyAction = "http://tempuri.org/IZBPosService/GetZBWeAliKeyResponse")]
        string GetZBWeAliKey(string jsonReq);

        /// <summary>
        /// Same message as GetZBWeAliKey. The key comes back inside the returned string.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/GetZBWeAliKey", ReplyAction = "http://tempuri.org/IZBPosService/GetZBWeAliKeyResponse")]
        Task<string> GetZBWeAliKeyAsync(string jsonReq);


        /// <summary>
        /// 交易订单查询
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/QueryZBOrders", ReplyAction = "http://tempuri.org/IZBPosService/QueryZBOrdersResponse")]
        string QueryZBOrders(string jsonReq);

        /// <summary>
        /// Awaitable form of QueryZBOrders with an identical Action and ReplyAction.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/QueryZBOrders", ReplyAction = "http://tempuri.org/IZBPosService/QueryZBOrdersResponse")]
        Task<string> QueryZBOrdersAsync(string jsonReq);


        /// <summary>
        /// 订单打印信息
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/GetZBOrderPrint", ReplyAction = "http://tempuri.org/IZBPosService/GetZBOrderPrintResponse")]
        string GetZBOrderPrint(string jsonReq);

        /// <summary>
        /// GetZBOrderPrint pair. The print data returns as one string.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/GetZBOrderPrint", ReplyAction = "http://tempuri.org/IZBPosService/GetZBOrderPrintResponse")]
        Task<string> GetZBOrderPrintAsync(string jsonReq);


        /// <summary>
        /// 设置卡余额
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ZBSetCardBalance", ReplyAction = "http://tempuri.org/IZBPosService/ZBSetCardBalanceResponse")]
        string ZBSetCardBalance(string jsonReq);

        /// <summary>
        /// Async form of ZBSetCardBalance, sending the same single JSON argument.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ZBSetCardBalance", ReplyAction = "http://tempuri.org/IZBPosService/ZBSetCardBalanceResponse")]
        Task<string> ZBSetCardBalanceAsync(string jsonReq);


        /// <summary>
        /// 修改卡密码
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ModifyCardPwd", ReplyAction = "http://tempuri.org/IZBPosService/ModifyCardPwdResponse")]
        string ModifyCardPwd(string jsonReq);

        /// <summary>
        /// The ModifyCardPwd pair. The JSON request travels as is, with no separate parameter for
        /// the password.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/ModifyCardPwd", ReplyAction = "http://tempuri.org/IZBPosService/ModifyCardPwdResponse")]
        Task<string> ModifyCardPwdAsync(string jsonReq);


        /// <summary>
        /// 批量卡消费
        /// </summary>
        /// <param name="jsonReq"></param>
        /// <returns></returns>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/BatchConsumeCard", ReplyAction = "http://tempuri.org/IZBPosService/BatchConsumeCardResponse")]
        string BatchConsumeCard(string jsonReq);

        /// <summary>
        /// BatchConsumeCard takes the whole batch as one JSON string. The async form sends the same
        /// message.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IZBPosService/BatchConsumeCard", ReplyAction = "http://tempuri.org/IZBPosService/BatchConsumeCardResponse")]
        Task<string> BatchConsumeCardAsync(string jsonReq);


    }
}
