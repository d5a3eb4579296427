using Newtonsoft.Json;

namespace CommonService.Utils.Common
{
    /// <summary>
    /// JSON序列化帮助类
    /// </summary>
    public class JsonHelper
    {
        /// <summary>
        /// 对象转JSON
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToJson(object obj)
        {
            return ToJson(obj, false);
        }

        /// <summary>
        /// 对象转JSON
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="ignoreNull">是否忽略空值成员</param>
        /// <returns></returns>
        public static string ToJson(object obj, bool ignoreNull)
        {
            return JsonConvert.SerializeObject(obj, Settings(ignoreNull));
        }

        /// <summary>
        /// JSON转对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        public static T FromJson<T>(string json)
        {
            return FromJson<T>(json, false);
        }

        /// <summary>
        /// JSON转对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <param name="ignoreNull">是否忽略空值成员</param>
        /// <returns></returns>
        public static T FromJson<T>(string json, bool ignoreNull)
        {
            return JsonConvert.DeserializeObject<T>(json, Settings(ignoreNull));
        }

        private static JsonSerializerSettings Settings(bool ignoreNull)
        {
            return new JsonSerializerSettings
            {
                NullValueHandling = ignoreNull ? NullValueHandling.Ignore : NullValueHandling.Include
            };
        }
    }
}
