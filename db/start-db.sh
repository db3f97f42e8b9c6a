#!/bin/bash
# Starts a MariaDB server of the program's own on 127.0.0.1:3406 (data in $CYRIZA_DB_DIR,
# default /tmp/cyriza-db) and, on its first start, creates the database cyriza from db/cyriza.sql.
# "db/start-db.sh stop" stops it.
set -e
DIR=${CYRIZA_DB_DIR:-/tmp/cyriza-db}
PORT=${CYRIZA_DB_PORT:-3406}
SOCK=$DIR/mysqld.sock
SQL=$(cd "$(dirname "$0")" && pwd)/cyriza.sql
if [ "$1" = stop ]; then
  [ -f "$DIR/mysqld.pid" ] && kill "$(cat "$DIR/mysqld.pid")" && sleep 2
  exit 0
fi
mkdir -p "$DIR"
cat > "$DIR/my.cnf" <<CNF
[mysqld]
datadir=$DIR/data
socket=$SOCK
pid-file=$DIR/mysqld.pid
port=$PORT
bind-address=127.0.0.1
user=$(id -un)
lower_case_table_names=1
character-set-server=utf8mb4
collation-server=utf8mb4_general_ci
skip-log-bin
CNF
FRESH=
if [ ! -d "$DIR/data/mysql" ]; then
  mariadb-install-db --defaults-file="$DIR/my.cnf" --auth-root-authentication-method=normal --skip-test-db >"$DIR/install.log" 2>&1
  FRESH=1
fi
if ! mariadb -uroot --socket="$SOCK" -e 'select 1' >/dev/null 2>&1; then
  mariadbd --defaults-file="$DIR/my.cnf" >"$DIR/server.log" 2>&1 &
  for i in $(seq 60); do
    mariadb -uroot --socket="$SOCK" -e 'select 1' >/dev/null 2>&1 && break
    sleep 0.5
  done
fi
if [ -n "$FRESH" ] || [ "$1" = reload ]; then
  mariadb -uroot --socket="$SOCK" -e 'drop database if exists cyriza; create database cyriza character set utf8mb4'
  [ -f "$SQL" ] && mariadb -uroot --socket="$SOCK" --default-character-set=utf8mb4 cyriza < "$SQL"
fi
echo "MariaDB on 127.0.0.1:$PORT, database cyriza"
