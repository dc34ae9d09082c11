#!/usr/bin/env bash
# Creates the database "dbo" and its user (as in src/setting.ini), then loads the schema, the seed
# data and the procedures. Run as root against the local MariaDB.
set -euo pipefail
cd "$(dirname "$0")"
mariadb <<'SQL'
CREATE USER IF NOT EXISTS 'ordertm'@'localhost' IDENTIFIED BY 'ordertm';
CREATE USER IF NOT EXISTS 'ordertm'@'127.0.0.1' IDENTIFIED BY 'ordertm';
GRANT ALL ON dbo.* TO 'ordertm'@'localhost';
GRANT ALL ON dbo.* TO 'ordertm'@'127.0.0.1';
SQL
cat schema.sql seed.sql procedures.sql | mariadb
