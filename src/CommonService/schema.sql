-- GalreVio 所用的表（MariaDB）
create table if not exists POS_INTERFACE (
    ID int not null primary key,
    NAME varchar(100),
    APPKEY varchar(100),
    APPSECRET varchar(500),
    URL varchar(500),
    VAL1 varchar(100),
    VAL2 varchar(100),
    VAL3 varchar(100),
    VAL4 varchar(100),
    FDBH varchar(50)
);

create table if not exists POS_O2O_PAYMENT (
    GUID varchar(32) not null primary key,
    ORDERNO varchar(64),
    PAYCODE varchar(20),
    PAYTYPE varchar(20),
    POSID varchar(20),
    RECEIPTNO varchar(20),
    APPTYPE varchar(20),
    BUYERCODE varchar(64),
    ACTTOTALFEE int,
    TRANSACTIONID varchar(64),
    COUPONFEE int,
    COUPONFEE_SHOP int,
    OUTTRADENO varchar(64),
    OUTREFUNDNO varchar(64)
);

create table if not exists POS_INTERFACE_LOG (
    GUID varchar(32) not null primary key,
    STOREID varchar(50),
    ORDERNO varchar(64),
    INTERFACEID varchar(20),
    INTERFACENAME varchar(100),
    REQUEST text,
    RESPONSE text,
    EXT1 varchar(200),
    EXT2 varchar(200),
    STATUS int
);
