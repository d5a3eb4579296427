#!/usr/bin/env bash
# 启动本机 MariaDB（代替原数据库），建库、建用户、装入表结构。重复运行无害。
set -e
cd "$(dirname "$0")/.."

if ! mysqladmin ping --silent 2>/dev/null; then
    service mariadb start
fi
mysql -uroot <<'SQL'
create database if not exists galrevio character set utf8mb4;
create user if not exists 'galrevio'@'localhost' identified by 'galrevio';
grant all on galrevio.* to 'galrevio'@'localhost';
SQL
mysql -uroot galrevio < src/CommonService/schema.sql
