using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;

namespace GalreVio.TELBENIA
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="TELBENIA.IZBPosService")]
    public interface IZBPosService
    {
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/GetVersion", ReplyAction="http://tempuri.org/IZBPosService/GetVersionResponse")]
        string GetVersion();
        
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/GetVersion", ReplyAction="http://tempuri.org/IZBPosService/GetVersionResponse")]
        Task<string> GetVersionAsync();
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/GetCardInfo", ReplyAction="http://tempuri.org/IZBPosService/GetCardInfoResponse")]
        string GetCardInfo(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/GetCardInfo", ReplyAction="http://tempuri.org/IZBPosService/GetCardInfoResponse")]
        Task<string> GetCardInfoAsync(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ConsumeCard", ReplyAction="http://tempuri.org/IZBPosService/ConsumeCardResponse")]
        string ConsumeCard(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ConsumeCard", ReplyAction="http://tempuri.org/IZBPosService/ConsumeCardResponse")]
        Task<string> ConsumeCardAsync(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ConsumeScore", ReplyAction="http://tempuri.org/IZBPosService/ConsumeScoreResponse")]
        string ConsumeScore(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ConsumeScore", ReplyAction="http://tempuri.org/IZBPosService/ConsumeScoreResponse")]
        Task<string> ConsumeScoreAsync(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ConsumeCancel", ReplyAction="http://tempuri.org/IZBPosService/ConsumeCancelResponse")]
        string ConsumeCancel(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ConsumeCancel", ReplyAction="http://tempuri.org/IZBPosService/ConsumeCancelResponse")]
        Task<string> ConsumeCancelAsync(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ConsumeHandsel", ReplyAction="http://tempuri.org/IZBPosService/ConsumeHandselResponse")]
        string ConsumeHandsel(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ConsumeHandsel", ReplyAction="http://tempuri.org/IZBPosService/ConsumeHandselResponse")]
        Task<string> ConsumeHandselAsync(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ZBSettleTrade", ReplyAction="http://tempuri.org/IZBPosService/ZBSettleTradeResponse")]
        string ZBSettleTrade(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ZBSettleTrade", ReplyAction="http://tempuri.org/IZBPosService/ZBSettleTradeResponse")]
        Task<string> ZBSettleTradeAsync(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/GetOrderInfo", ReplyAction="http://tempuri.org/IZBPosService/GetOrderInfoResponse")]
        string GetOrderInfo(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/GetOrderInfo", ReplyAction="http://tempuri.org/IZBPosService/GetOrderInfoResponse")]
        Task<string> GetOrderInfoAsync(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/GetTerminalInfo", ReplyAction="http://tempuri.org/IZBPosService/GetTerminalInfoResponse")]
        string GetTerminalInfo(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/GetTerminalInfo", ReplyAction="http://tempuri.org/IZBPosService/GetTerminalInfoResponse")]
        Task<string> GetTerminalInfoAsync(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/GetZBWeAliKey", ReplyAction="http://tempuri.org/IZBPosService/GetZBWeAliKeyResponse")]
        string GetZBWeAliKey(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/GetZBWeAliKey", ReplyAction="http://tempuri.org/IZBPosService/GetZBWeAliKeyResponse")]
        Task<string> GetZBWeAliKeyAsync(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/QueryZBOrders", ReplyAction="http://tempuri.org/IZBPosService/QueryZBOrdersResponse")]
        string QueryZBOrders(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/QueryZBOrders", ReplyAction="http://tempuri.org/IZBPosService/QueryZBOrdersResponse")]
        Task<string> QueryZBOrdersAsync(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/GetZBOrderPrint", ReplyAction="http://tempuri.org/IZBPosService/GetZBOrderPrintResponse")]
        string GetZBOrderPrint(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/GetZBOrderPrint", ReplyAction="http://tempuri.org/IZBPosService/GetZBOrderPrintResponse")]
        Task<string> GetZBOrderPrintAsync(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ZBSetCardBalance", ReplyAction="http://tempuri.org/IZBPosService/ZBSetCardBalanceResponse")]
        string ZBSetCardBalance(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ZBSetCardBalance", ReplyAction="http://tempuri.org/IZBPosService/ZBSetCardBalanceResponse")]
        Task<string> ZBSetCardBalanceAsync(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ModifyCardPwd", ReplyAction="http://tempuri.org/IZBPosService/ModifyCardPwdResponse")]
        string ModifyCardPwd(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/ModifyCardPwd", ReplyAction="http://tempuri.org/IZBPosService/ModifyCardPwdResponse")]
        Task<string> ModifyCardPwdAsync(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/BatchConsumeCard", ReplyAction="http://tempuri.org/IZBPosService/BatchConsumeCardResponse")]
        string BatchConsumeCard(string jsonReq);
        [OperationContractAttribute(Action="http://tempuri.org/IZBPosService/BatchConsumeCard", ReplyAction="http://tempuri.org/IZBPosService/BatchConsumeCardResponse")]
        Task<string> BatchConsumeCardAsync(string jsonReq);
    }
}
