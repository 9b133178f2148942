#!/usr/bin/env bash
# Starts MariaDB on this machine (127.0.0.1:3306) for ALBELOR, with the old_mode that
# MySql.Data 6.9.12 needs, and creates the database aclp2p, its user and its tables.
# Needs mariadb-server (apt-get install -y mariadb-server); run as root.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
data="${ACLP2P_DB_DIR:-/var/tmp/aclp2p-mariadb}"
sock="$data/mysqld.sock"
[ -d "$data/mysql" ] || mariadb-install-db --user=root --datadir="$data" >/dev/null
if ! mariadb-admin --socket="$sock" ping >/dev/null 2>&1; then
  setsid mariadbd --user=root --datadir="$data" --socket="$sock" --port=3306 --bind-address=127.0.0.1 \
    --old-mode=UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS --pid-file="$data/mysqld.pid" >"$data/server.log" 2>&1 < /dev/null &
  for _ in $(seq 60); do mariadb-admin --socket="$sock" ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb --socket="$sock" <<'SQL'
CREATE DATABASE IF NOT EXISTS aclp2p;
CREATE USER IF NOT EXISTS 'aclp2p'@'localhost' IDENTIFIED BY 'aclp2p';
CREATE USER IF NOT EXISTS 'aclp2p'@'127.0.0.1' IDENTIFIED BY 'aclp2p';
GRANT ALL ON aclp2p.* TO 'aclp2p'@'localhost', 'aclp2p'@'127.0.0.1';
SQL
mariadb --socket="$sock" aclp2p < "$here/aclp2p.sql"
echo "MariaDB is up on 127.0.0.1:3306, database aclp2p"
