#!/usr/bin/env bash
# Makes the MariaDB server (standing in for MySQL) ready on 127.0.0.1:3306: installs it if missing,
# starts it if it is not running, creates the database and its user, and loads the DAL's schema.
set -euo pipefail
here=$(cd "$(dirname "$0")/.." && pwd)
if ! command -v mysqld_safe >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  nohup setsid mysqld_safe --user=mysql --bind-address=127.0.0.1 --port=3306 >/tmp/mysqld_safe.log 2>&1 &
  for _ in $(seq 1 60); do
    mariadb-admin ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
mariadb -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS kravmaga;
CREATE USER IF NOT EXISTS 'kravmaga'@'localhost' IDENTIFIED BY 'kravmaga';
GRANT ALL ON kravmaga.* TO 'kravmaga'@'localhost';
SQL
mariadb -uroot kravmaga < "$here/KravMagaMobile.DAL/schema.sql"
