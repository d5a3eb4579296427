/*
 * Inner response envelope with a return code, a message, a status and a free-form data payload.
 * The first three are strings with fixed JSON keys.
 */
using Newtonsoft.Json;


namespace GalreVio.InnerData
{
    /// <summary>
    /// 内部响应报文
    /// </summary>
    public class R_Innner_Resp
    {
        /// <summary>
        /// 返回码
        /// </summary>
        private string returnCode;
       
        /// <summary>
        /// Holds the return message text read and written under the "returnMsg" key.
        /// </summary>
        private string returnMsg;

        /// <summary>
        /// 状态
        /// </summary>
        private string status;
        /// <summary>
        /// 数据
        /// </summary>
        private object data;



        [JsonProperty(PropertyName = "returnCode")]
        public string ReturnCode
        {
            get
            {
                return returnCode;
            }

            set
            {
                returnCode = value;
            }
        }

        [JsonProperty(PropertyName = "returnMsg")]
        public string ReturnMsg
        {
            get
            {
                return returnMsg;
            }

            set
            {
                returnMsg = value;
            }
        }
        [JsonProperty(PropertyName = "status")]
        public string Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }
            
        /// <summary>
        /// Data has no JsonProperty, so it uses the key "Data" unless a contract resolver renames
        /// it. Being typed object, a deserialized payload arrives as a Json.NET token or primitive,
        /// not a typed class.
        /// </summary>
        public object Data
        {
            get
            {
                return data;
            }

            set
            {
                data = value;
            }
        }
    }
}
