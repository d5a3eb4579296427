#!/usr/bin/env bash
# 启动本机 MariaDB（代替原数据库），建库、建用户、装入表结构和 TELBENIA 接口参数，
# 再构建并在后台启动 TELBENIA 储值卡服务的替身 ZBPosService。重复运行无害。
set -e
cd "$(dirname "$0")/.."
port=18733

if ! mysqladmin ping --silent >/dev/null 2>&1; then
    service mariadb start
fi
mysql -uroot <<'SQL'
create database if not exists galrevio character set utf8mb4;
create user if not exists 'galrevio'@'localhost' identified by 'galrevio';
grant all on galrevio.* to 'galrevio'@'localhost';
SQL
mysql -uroot galrevio < src/CommonService/schema.sql
{ echo "set @KEYFILE = '$PWD/stubs/telbenia_key.xml';"; cat stubs/seed.sql; } | mysql -uroot galrevio

dotnet build stubs/ZBPosService
if ! (echo > /dev/tcp/127.0.0.1/$port) 2>/dev/null; then
    nohup mono stubs/ZBPosService/bin/Debug/net48/ZBPosService.exe > stubs/ZBPosService/bin/stub.log 2>&1 &
    for i in $(seq 30); do
        (echo > /dev/tcp/127.0.0.1/$port) 2>/dev/null && exit 0
        sleep 1
    done
    echo "ZBPosService stand-in did not start: see stubs/ZBPosService/bin/stub.log" >&2
    exit 1
fi
