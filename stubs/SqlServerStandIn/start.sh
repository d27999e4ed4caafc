#!/usr/bin/env bash
# STAND-IN FOR SQL SERVER: starts the local MariaDB server and creates the catalogue database
# "ixberia" with its login (ixberia/ixberia, as Init.xml names them) and schema.sql.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
service mariadb start >/dev/null || service mysql start >/dev/null
for i in $(seq 1 30); do mariadb -e "SELECT 1" >/dev/null 2>&1 && break; sleep 1; done
mariadb -e "CREATE DATABASE IF NOT EXISTS ixberia;
  CREATE USER IF NOT EXISTS 'ixberia'@'localhost' IDENTIFIED BY 'ixberia';
  CREATE USER IF NOT EXISTS 'ixberia'@'127.0.0.1' IDENTIFIED BY 'ixberia';
  GRANT ALL ON ixberia.* TO 'ixberia'@'localhost';
  GRANT ALL ON ixberia.* TO 'ixberia'@'127.0.0.1';"
mariadb ixberia < "$here/schema.sql"
