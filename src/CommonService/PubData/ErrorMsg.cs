namespace CommonService.PubData
{
    /// <summary>
    /// 错误信息
    /// </summary>
    public class ErrorMsg
    {
        /// <summary>
        /// 请求错误
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static MsgInfo E2001(string msg)
        {
            return new MsgInfo { Code = 2001, Msg = msg };
        }

        /// <summary>
        /// 接口或业务错误
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static MsgInfo E2002(string msg)
        {
            return new MsgInfo { Code = 2002, Msg = msg };
        }
    }
}
