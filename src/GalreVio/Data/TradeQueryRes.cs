using System.Collections.Generic;

namespace GalreVio.Data
{
    public class TradeQueryRes : PublicDataRes
    {
        /// <summary>
        /// 卡片卡号
        /// </summary>
        public string CardNo { get; set; }
        /// <summary>
        /// 卡片生效日期
        /// </summary>
        public string ValidityBeginDate { get; set; }
        /// <summary>
        /// 卡片截止日期
        /// </summary>
        public string ValidityInfo { get; set; }
        /// <summary>
        /// 优惠券信息
        /// </summary>
        public string DiscountInfo { get; set; }
        /// <summary>
        /// 卡片类型名称
        /// </summary>
        public string CardTypeName { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        public string PhoneNo { get; set; }
        /// <summary>
        /// 卡片状态
        /// </summary>
        public string CardStatus { get; set; }
        /// <summary>
        /// 响应时间
        /// </summary>
        public string responseDateTime { get; set; }
        /// <summary>
        /// 账户信息列表
        /// </summary>
        public List<AccountsItemInfo> Accounts { get; set; }
    }

    public class AccountsItemInfo
    {
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// 账号
        /// </summary>
        public string AccountNo { get; set; }
        /// <summary>
        /// 账户类型
        /// </summary>
        public int AccountType { get; set; }
        /// <summary>
        /// 账户余额
        /// </summary>
        public decimal Balance { get; set; }
        /// <summary>
        /// 其他
        /// </summary>
        public int TimesCount { get; set; }
    }
}
