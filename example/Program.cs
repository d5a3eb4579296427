/*
 * Reads one POS request as JSON, from the first argument or else all of standard input, runs it
 * through PosProc.General and prints the JSON response (exit 0) or the error code and message
 * (exit 1).
 */
using System;
using CommonService.PubData;
using CommonService.Utils.Common;
using GalreVio.Proc;
using Newtonsoft.Json.Linq;

namespace GalreVio.Example
{
    /// <summary>
    /// 宿主示例：读入一笔POS请求（JSON），交给 PosProc.General，打印其响应
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            string json = args.Length > 0 ? args[0] : Console.In.ReadToEnd();
            object resObj;
            MsgInfo msgInfo;
            if (!PosProc.General(JObject.Parse(json), out resObj, out msgInfo))
            {
                Console.WriteLine(msgInfo.Code + " " + msgInfo.Msg);
                return 1;
            }
            Console.WriteLine(JsonHelper.ToJson(resObj));
            return 0;
        }
    }
}
