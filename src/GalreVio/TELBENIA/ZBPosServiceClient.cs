using System.Threading.Tasks;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace GalreVio.TELBENIA
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ZBPosServiceClient : System.ServiceModel.ClientBase<IZBPosService>, IZBPosService
    {

        public ZBPosServiceClient()
        {
        }

        public ZBPosServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public ZBPosServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public ZBPosServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public ZBPosServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public string GetVersion()
        {
            return base.Channel.GetVersion();
        }

        public System.Threading.Tasks.Task<string> GetVersionAsync()
        {
            return base.Channel.GetVersionAsync();
        }

        public string GetCardInfo(string jsonReq)
        {
            return base.Channel.GetCardInfo(jsonReq);
        }

        public System.Threading.Tasks.Task<string> GetCardInfoAsync(string jsonReq)
        {
            return base.Channel.GetCardInfoAsync(jsonReq);
        }

        public string ConsumeCard(string jsonReq)
        {
            return base.Channel.ConsumeCard(jsonReq);
        }

        public System.Threading.Tasks.Task<string> ConsumeCardAsync(string jsonReq)
        {
            return base.Channel.ConsumeCardAsync(jsonReq);
        }

        public string ConsumeScore(string jsonReq)
        {
            return base.Channel.ConsumeScore(jsonReq);
        }

        public System.Threading.Tasks.Task<string> ConsumeScoreAsync(string jsonReq)
        {
            return base.Channel.ConsumeScoreAsync(jsonReq);
        }

        public string ConsumeCancel(string jsonReq)
        {
            return base.Channel.ConsumeCancel(jsonReq);
        }

        public System.Threading.Tasks.Task<string> ConsumeCancelAsync(string jsonReq)
        {
            return base.Channel.ConsumeCancelAsync(jsonReq);
        }

        public string ConsumeHandsel(string jsonReq)
        {
            return base.Channel.ConsumeHandsel(jsonReq);
        }

        public System.Threading.Tasks.Task<string> ConsumeHandselAsync(string jsonReq)
        {
            return base.Channel.ConsumeHandselAsync(jsonReq);
        }

        public string ZBSettleTrade(string jsonReq)
        {
            return base.Channel.ZBSettleTrade(jsonReq);
        }

        public System.Threading.Tasks.Task<string> ZBSettleTradeAsync(string jsonReq)
        {
            return base.Channel.ZBSettleTradeAsync(jsonReq);
        }

        public string GetOrderInfo(string jsonReq)
        {
            return base.Channel.GetOrderInfo(jsonReq);
        }

        public System.Threading.Tasks.Task<string> GetOrderInfoAsync(string jsonReq)
        {
            return base.Channel.GetOrderInfoAsync(jsonReq);
        }

        public string GetTerminalInfo(string jsonReq)
        {
            return base.Channel.GetTerminalInfo(jsonReq);
        }

        public System.Threading.Tasks.Task<string> GetTerminalInfoAsync(string jsonReq)
        {
            return base.Channel.GetTerminalInfoAsync(jsonReq);
        }

        public string GetZBWeAliKey(string jsonReq)
        {
            return base.Channel.GetZBWeAliKey(jsonReq);
        }

        public System.Threading.Tasks.Task<string> GetZBWeAliKeyAsync(string jsonReq)
        {
            return base.Channel.GetZBWeAliKeyAsync(jsonReq);
        }

        public string QueryZBOrders(string jsonReq)
        {
            return base.Channel.QueryZBOrders(jsonReq);
        }

        public System.Threading.Tasks.Task<string> QueryZBOrdersAsync(string jsonReq)
        {
            return base.Channel.QueryZBOrdersAsync(jsonReq);
        }

        public string GetZBOrderPrint(string jsonReq)
        {
            return base.Channel.GetZBOrderPrint(jsonReq);
        }

        public System.Threading.Tasks.Task<string> GetZBOrderPrintAsync(string jsonReq)
        {
            return base.Channel.GetZBOrderPrintAsync(jsonReq);
        }

        public string ZBSetCardBalance(string jsonReq)
        {
            return base.Channel.ZBSetCardBalance(jsonReq);
        }

        public System.Threading.Tasks.Task<string> ZBSetCardBalanceAsync(string jsonReq)
        {
            return base.Channel.ZBSetCardBalanceAsync(jsonReq);
        }

        public string ModifyCardPwd(string jsonReq)
        {
            return base.Channel.ModifyCardPwd(jsonReq);
        }

        public System.Threading.Tasks.Task<string> ModifyCardPwdAsync(string jsonReq)
        {
            return base.Channel.ModifyCardPwdAsync(jsonReq);
        }

        public string BatchConsumeCard(string jsonReq)
        {
            return base.Channel.BatchConsumeCard(jsonReq);
        }

        public System.Threading.Tasks.Task<string> BatchConsumeCardAsync(string jsonReq)
        {
            return base.Channel.BatchConsumeCardAsync(jsonReq);
        }
    }
}
