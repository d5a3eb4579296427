namespace GalreVio.Data
{
    public class InterfaceParam
    {
        private int id;
        /// <summary>
        /// 接口名称
        /// </summary>
        private string name;
        /// <summary>
        /// 接口URL
        /// </summary>
        private string url;
        /// <summary>
        /// 接口APPKEY
        /// </summary>
        private string appkey;
        /// <summary>
        /// 接口APPSECRET
        /// </summary>
        private string appsecret;
        /// <summary>
        /// 扩展参数1
        /// </summary>
        private string val1;
        /// <summary>
        /// 扩展参数2
        /// </summary>
        private string val2;
        /// <summary>
        /// 扩展参数3
        /// </summary>
        private string val3;
        /// <summary>
        /// 扩展参数4
        /// </summary>
        private string val4;
        /// <summary>
        /// 扩展参数5
        /// </summary>
        private string val5;

        /// <summary>
        /// 接口ID
        /// </summary>
        public int Id { get => id; set => id = value; }
        /// <summary>
        /// 接口名称
        /// </summary>
        public string Name { get => name; set => name = value; }
        /// <summary>
        /// 接口URL
        /// </summary>
        public string Url { get => url; set => url = value; }
        /// <summary>
        /// 接口APPKEY
        /// </summary>
        public string Appkey { get => appkey; set => appkey = value; }
        /// <summary>
        /// 接口APPSECRET
        /// </summary>
        public string Appsecret { get => appsecret; set => appsecret = value; }
        /// <summary>
        /// 扩展参数1
        /// </summary>
        public string Val1 { get => val1; set => val1 = value; }
        /// <summary>
        /// 扩展参数2
        /// </summary>
        public string Val2 { get => val2; set => val2 = value; }
        /// <summary>
        /// 扩展参数3
        /// </summary>
        public string Val3 { get => val3; set => val3 = value; }
        /// <summary>
        /// 扩展参数4
        /// </summary>
        public string Val4 { get => val4; set => val4 = value; }
        /// <summary>
        /// 扩展参数5
        /// </summary>
        public string Val5 { get => val5; set => val5 = value; }
    }
}
