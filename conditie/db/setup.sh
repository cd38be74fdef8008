#!/usr/bin/env bash
# Starts a MariaDB server of its own on 127.0.0.1 (if it is not running yet), loads db/schema.sql and
# db/rows.sql into the database funet anew, and writes the ODBC data source `conditie` that
# conditie.exe opens (Scripts/terminals.xml gives its user and password). Runs as root or as a user.
# As the program's original server does, the server reads [bracketed] names (sql_mode MSSQL, kept
# strict) and the data source counts the rows an UPDATE matches, not only those it changes (OPTION=2).
#   CONDITIE_DB_DIR   data directory, socket and log (default /tmp/conditie-db-<uid>)
#   CONDITIE_DB_PORT  TCP port on 127.0.0.1 (default 3399)
# The data source goes into the user's ODBC file (~/.odbc.ini, or $ODBCINI when that is set).
set -euo pipefail
export PATH="$PATH:/usr/sbin:/sbin"
here="$(cd "$(dirname "$0")" && pwd)"
dir="${CONDITIE_DB_DIR:-/tmp/conditie-db-$(id -u)}"
port="${CONDITIE_DB_PORT:-3399}"
cnf="$dir/my.cnf"
mkdir -p "$dir"
cat > "$cnf" <<EOF
[mariadbd]
user=$(id -un)
datadir=$dir/data
socket=$dir/mysqld.sock
pid-file=$dir/mysqld.pid
log-error=$dir/mysqld.log
bind-address=127.0.0.1
port=$port
lower_case_table_names=1
innodb_strict_mode=0
sql_mode=MSSQL,STRICT_TRANS_TABLES
[client]
socket=$dir/mysqld.sock
user=root
EOF
sql() { mariadb --defaults-file="$cnf" "$@"; }

if ! mariadb-admin --defaults-file="$cnf" ping >/dev/null 2>&1; then
  if [ ! -d "$dir/data/mysql" ]; then
    mariadb-install-db --defaults-file="$cnf" --auth-root-authentication-method=normal >"$dir/install.log" 2>&1
  fi
  nohup mariadbd --defaults-file="$cnf" >/dev/null 2>&1 </dev/null &
  for _ in $(seq 60); do
    mariadb-admin --defaults-file="$cnf" ping >/dev/null 2>&1 && break
    sleep 1
  done
fi

sql -e "DROP DATABASE IF EXISTS funet; CREATE DATABASE funet"
sql funet < "$here/schema.sql"
sql funet < "$here/rows.sql"

odbcinst -i -s -h -r >/dev/null <<EOF
[conditie]
Driver=MariaDB Unicode
SERVER=127.0.0.1
PORT=$port
DATABASE=funet
OPTION=2
EOF

echo "select CONVERSIECK from I601 WHERE ORGTABLE='I603EH'" | isql -b conditie cmuser conditie
echo "MariaDB on 127.0.0.1:$port (data in $dir), database funet, ODBC data source conditie"
