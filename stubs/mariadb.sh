#!/usr/bin/env bash
# Stand-in for SQL Server: MariaDB (Debian's mariadb-server) on 127.0.0.1:3306, reached through
# the MYSQL drive of BralarexDBWrapper. Starts it when it is not running, then creates the
# database bralarex, its user bralarex (password bralarex) and a LEN function, since the
# given SQL calls SQL Server's LEN.
set -e
if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  nohup mysqld_safe --bind-address=127.0.0.1 >/dev/null 2>&1 &
  for i in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql <<'SQL'
CREATE DATABASE IF NOT EXISTS bralarex;
CREATE USER IF NOT EXISTS 'bralarex'@'%' IDENTIFIED BY 'bralarex';
GRANT ALL ON bralarex.* TO 'bralarex'@'%';
CREATE FUNCTION IF NOT EXISTS bralarex.LEN(s TEXT) RETURNS INT DETERMINISTIC RETURN CHAR_LENGTH(RTRIM(s));
SQL
