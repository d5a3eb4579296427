/*
 * Carries a POS terminal's request as the inner JSON message. Every value is a string kept in a
 * private backing field and exposed through a property whose JsonProperty name fixes the camelCase
 * key that Newtonsoft.Json reads and writes. The properties only store and return values, with no
 * validation or conversion, so amounts, codes and flags travel as text.
 */
using Newtonsoft.Json;


namespace GalreVio.InnerData
{
    /// <summary>
    /// POS机转内部报文
    /// </summary>
    public class P_Innner_Request
    {
        /// <summary>
        /// Holds the interface flag documented on InterfaceId; like every field here it stays null
        /// until set.
        /// </summary>
        private string interfaceId;

        /// <summary>
        /// 交易名称
        /// </summary>
        private string tradeType;
        /// <summary>
        /// POS机号
        /// </summary>
        private string sktno;
        /// <summary>
        /// 交易号
        /// </summary>
        private string jlbh;
        /// <summary>
        /// 订单号
        /// </summary>
        private string orderNo;
        /// <summary>
        /// 外部订单号
        /// </summary>
        private string outTradeNo;
        /// <summary>
        /// 支付平台的交易号
        /// </summary>
        private string tradeAuditNo;
        /// <summary>
        /// 订单金额：单位为元
        /// </summary>
        private string totalFee;
        /// <summary>
        /// 条码
        /// </summary>
        private string cardNo;
        /// <summary>
        /// 卡片密码
        /// </summary>
        private string password;
        /// <summary>
        /// 门店号
        /// </summary>
        private string storeId;
        /// <summary>
        /// 外部退款单号
        /// </summary>
        private string refundNo;
        /// <summary>
        /// 各渠道返回的用驼峰式命名，如条码支付返回类似wxpay->code
        /// </summary>
        private string skfs;
        /// <summary>
        /// 10-现金，11-微信，12-支付宝，13-预约，14-代金券，15-提货，19-促销券，22-动态码, 30-酒店系统会员卡
        /// </summary>
        private string skfsType;

        /// <summary>
        /// 输入方式：0=卡号 1=二维码 2=串码
        /// </summary>
        private string inputType;

        /// <summary>
        /// 接口标志
        /// </summary>
        [JsonProperty(PropertyName = "interfaceId")]
        public string InterfaceId
        {
            // The wire key comes from PropertyName, not the C# name, so renaming the property
            // leaves the JSON unchanged, while editing PropertyName breaks senders still using the
            // old key.
            get { return interfaceId; }
            set { interfaceId = value; }
        }

        [JsonProperty(PropertyName = "tradeType")]
        public string TradeType
        {
            get
            {
                return tradeType;
            }

            set
            {
                tradeType = value;
            }
        }
        [JsonProperty(PropertyName = "sktno")]
        public string Sktno
        {
            get
            {
                return sktno;
            }

            set
            {
                sktno = value;
            }
        }
        [JsonProperty(PropertyName = "jlbh")]
        public string Jlbh
        {
            get
            {
                return jlbh;
            }

            set
            {
                jlbh = value;
            }
        }

        [JsonProperty(PropertyName = "outTradeNo")]
        public string OutTradeNo
        {
            get
            {
                return outTradeNo;
            }

            set
            {
                outTradeNo = value;
            }
        }

        [JsonProperty(PropertyName = "tradeAuditNo")]
        public string TradeAuditNo
        {
            get
            {
                return tradeAuditNo;
            }

            set
            {
                tradeAuditNo = value;
            }
        }
        /// <summary>
        /// TotalFee is text in yuan and is never parsed here, so a value such as "12.50" passes
        /// through as written and any reader must convert it to a number itself.
        /// </summary>
        [JsonProperty(PropertyName = "totalFee")]
        public string TotalFee
        {
            get
            {
                return totalFee;
            }

            set
            {
                totalFee = value;
            }
        }
        [JsonProperty(PropertyName = "cardNo")]
        public string CardNo
        {
            get
            {
                return cardNo;
            }

            set
            {
                cardNo = value;
            }
        }
        /// <summary>
        /// The card password is an ordinary property and is written to JSON under "password"
        /// whenever this object is serialized.
        /// </summary>
        [JsonProperty(PropertyName = "password")]
        public string Password
        {
            get
            {
                return password;
            }

            set
            {
                password = value;
            }
        }
        /// <summary>
        /// The 0/1/2 input code is held as text, so the JSON carries "1" rather than 1, unlike the
        /// int InputType on TradePayReq.
        /// </summary>
        [JsonProperty(PropertyName = "inputType")]
        public string InputType
        {
            get
            {
                return inputType;
            }

            set
            {
                inputType = value;
            }
        }
        [JsonProperty(PropertyName = "storeId")]
        public string StoreId
        {
            get
            {
                return storeId;
            }

            set
            {
                storeId = value;
            }
        }

        [JsonProperty(PropertyName = "refundNo")]
        public string RefundNo
        {
            get
            {
                return refundNo;
            }

            set
            {
                refundNo = value;
            }
        }

        /// <summary>
        /// Skfs holds the payment-method name, while SkfsType below holds its numeric code as text,
        /// for example "11".
        /// </summary>
        [JsonProperty(PropertyName = "skfs")]
        public string Skfs
        {
            get { return skfs; }
            set { skfs = value; }
        }

        [JsonProperty(PropertyName = "skfsType")]
        public string SkfsType
        {
            get { return skfsType; }
            set { skfsType = value; }
        }

        /// <summary>
        /// The orderNo field is declared near the top but its property is declared last; the key is
        /// still "orderNo".
        /// </summary>
        [JsonProperty(PropertyName = "orderNo")]
        public string OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }
    }
}
