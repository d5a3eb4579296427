namespace CommonService.PubData
{
    /// <summary>
    /// 返回信息：代码和说明
    /// </summary>
    public class MsgInfo
    {
        /// <summary>
        /// 信息代码
        /// </summary>
        public int Code { get; set; }
        /// <summary>
        /// 信息说明
        /// </summary>
        public string Msg { get; set; }

        public override string ToString()
        {
            return Code + ":" + Msg;
        }
    }
}
