/*
 * Builds a key=value string joined by "&" from a sorted dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GalreVio.Utils
{
    public class WebUtils
    {
        /// 把数组所有元素，按照“参数=参数值”的模式用“&”字符拼接成字符串
        /// 参数：已排序要签名的字符串
        public static string CreateLinkString(SortedDictionary<string, string> dicArray)
        {
            StringBuilder prestr = new StringBuilder();

            foreach (KeyValuePair<string, string> temp in dicArray)
            {
                // Keys and values are appended unencoded, so {a:1,b:2} gives "a=1&b=2&".
                prestr.Append(temp.Key + "=" + temp.Value + "&");
            }

            //去掉最后一个&字符
            int nLen = prestr.Length;
            // Only a non-empty builder loses its trailing "&"; an empty dictionary returns "".
            if (nLen > 0)
            {
                prestr.Remove(nLen - 1, 1);
            }

            return prestr.ToString();

        }
    }
}
