// 替身（stand-in）：TELBENIA 储值卡服务 ZBPosService 的本机替代品，不是 TELBENIA 的程序。
// 以 WCF（BasicHttpBinding）在本机回环地址上提供插件调用的两个操作 GetCardInfo 和 ConsumeCard：
// 用 stubs/telbenia_key.xml 验证签名，用 APPKEY 解密卡密码，按 stubs/cards.json 的卡在内存中记账。
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZBPosService
{
    [ServiceContract(Namespace = "http://tempuri.org/")]
    public interface IZBPosService
    {
        /// <summary>
        /// 获取卡片信息
        /// </summary>
        [OperationContract]
        string GetCardInfo(string jsonReq);

        /// <summary>
        /// 卡消费（11 消费，12 撤销，13 退货）
        /// </summary>
        [OperationContract]
        string ConsumeCard(string jsonReq);
    }

    /// <summary>
    /// 储值卡
    /// </summary>
    public class Card
    {
        public string CardNo { get; set; }
        public string Password { get; set; }
        public decimal Balance { get; set; }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class ZBPosService : IZBPosService
    {
        private readonly Dictionary<string, Card> cards;
        private readonly Dictionary<string, (string CardNo, decimal Amount)> trades = new Dictionary<string, (string, decimal)>();
        private readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
        private readonly string desKey;
        private int tradeSeq;

        public ZBPosService(string cardFile, string keyFile, string desKey)
        {
            cards = JsonConvert.DeserializeObject<List<Card>>(File.ReadAllText(cardFile)).ToDictionary(c => c.CardNo);
            rsa.FromXmlString(File.ReadAllText(keyFile));
            this.desKey = desKey;
        }

        public string GetCardInfo(string jsonReq)
        {
            return Answer(jsonReq, req =>
            {
                Card card;
                if (!cards.TryGetValue((string)req["CardNo"] ?? "", out card))
                {
                    return Fail("卡号不存在");
                }
                return new
                {
                    isSuccess = true,
                    CardNo = card.CardNo,
                    CardStatus = "正常",
                    responseDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    Accounts = new[] { new { AccountName = "储值账户", AccountNo = card.CardNo, AccountType = 1, Balance = card.Balance } }
                };
            });
        }

        public string ConsumeCard(string jsonReq)
        {
            return Answer(jsonReq, req =>
            {
                Card card;
                if (!cards.TryGetValue((string)req["CardNo"] ?? "", out card))
                {
                    return Fail("卡号不存在");
                }
                if (DesDecrypt((string)req["Password"]) != card.Password)
                {
                    return Fail("密码错误");
                }
                int tradeCode = (int)req["TradeCode"];
                decimal amount;
                if (tradeCode == 11)
                {
                    amount = (decimal)req["Amount"];
                    if (amount > card.Balance)
                    {
                        return Fail("余额不足");
                    }
                    card.Balance -= amount;
                }
                else if (tradeCode == 12 || tradeCode == 13)
                {
                    string origNo = (string)req["TradeAuditNo"] ?? "";
                    if (!trades.TryGetValue(origNo, out var orig) || orig.CardNo != card.CardNo)
                    {
                        return Fail("原交易不存在");
                    }
                    trades.Remove(origNo);
                    amount = orig.Amount;
                    card.Balance += amount;
                }
                else
                {
                    return Fail("不支持的交易类型");
                }

                string tradeAuditNo = DateTime.Now.ToString("yyyyMMddHHmmss") + (++tradeSeq).ToString("D4");
                if (tradeCode == 11)
                {
                    trades[tradeAuditNo] = (card.CardNo, amount);
                }
                return new
                {
                    isSuccess = true,
                    responseDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    Ticket = new
                    {
                        CardNo = card.CardNo,
                        TradeCode = tradeCode,
                        TradeAuditNo = tradeAuditNo,
                        OrderDate = (string)req["OrderDate"],
                        Amount = amount,
                        PayAmount = amount,
                        DiscountAmount = 0m,
                        Balance = card.Balance
                    }
                };
            });
        }

        /// <summary>
        /// 验证 CZKRequest 的签名，处理 RequestJson，结果包装为 CZKResponse
        /// </summary>
        private string Answer(string jsonReq, Func<JObject, object> handle)
        {
            object result;
            try
            {
                JObject czkReq = JObject.Parse(jsonReq);
                string requestJson = (string)czkReq["RequestJson"] ?? "";
                string signData = (string)czkReq["SignData"] ?? "";
                byte[] sign = signData.Length > 0 ? Convert.FromBase64String(signData) : new byte[0];
                result = rsa.VerifyData(Encoding.UTF8.GetBytes(requestJson), CryptoConfig.MapNameToOID("SHA1"), sign)
                    ? handle(JObject.Parse(requestJson))
                    : Fail("签名错误");
            }
            catch (Exception ex)
            {
                result = Fail("请求错误：" + ex.Message);
            }
            return JsonConvert.SerializeObject(new { ResultJson = JsonConvert.SerializeObject(result) });
        }

        private static object Fail(string message)
        {
            return new { isSuccess = false, errorMessage = message };
        }

        private string DesDecrypt(string cipher)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Key = des.IV = Encoding.ASCII.GetBytes(desKey);
                byte[] input = Convert.FromBase64String(cipher ?? "");
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(input, 0, input.Length));
            }
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string url = ConfigurationManager.AppSettings["Url"];
            ZBPosService service = new ZBPosService(Path.Combine(dir, "cards.json"), Path.Combine(dir, "telbenia_key.xml"),
                ConfigurationManager.AppSettings["DesKey"]);
            ServiceHost host = new ServiceHost(service, new Uri(url));
            host.AddServiceEndpoint(typeof(IZBPosService), new BasicHttpBinding(), "");
            host.Open();
            Console.WriteLine("ZBPosService stand-in listening on " + url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
