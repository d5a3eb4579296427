-- TELBENIA 储值卡的接口参数，指向本机的替身 ZBPosService（stubs/ZBPosService）。
-- @KEYFILE 由 stubs/start.sh 设为 stubs/telbenia_key.xml 的绝对路径。
replace into POS_INTERFACE (ID, NAME, APPKEY, APPSECRET, URL, VAL1, VAL2, VAL3, VAL4, FDBH)
values (1, 'TELBENIA储值卡', 'Tb8Key01', @KEYFILE, 'http://127.0.0.1:18733/ZBPosService', '-1', '898310048160001', '10000001', '1', '-1');
