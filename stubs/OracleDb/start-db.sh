#!/bin/sh
# Stand-in for the Oracle server: initialises (once) and starts a PostgreSQL server on 127.0.0.1, creates the
# database and loads schema.sql and the other *.sql files beside it (the tables and the functions standing for the PL/SQL packages). Safe to run again.
# Connect with Data Source=127.0.0.1:$PORT/$DB, User Id=$ADMIN_LOGIN, Password=$ADMIN_PASSWORD.
set -e
PORT=${ORACLE_DB_PORT:-55432}
DB=${ORACLE_DB_NAME:-daldatix}
DATA=${ORACLE_DB_DATA:-/var/lib/postgresql/oracle-standin}
ADMIN_LOGIN=${ORACLE_DB_ADMIN:-admin}
ADMIN_PASSWORD=${ORACLE_DB_ADMIN_PASSWORD:-admin}
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
HERE=$(cd "$(dirname "$0")" && pwd)

# As root, the server runs as the postgres user.
if [ "$(id -u)" = 0 ]; then
    mkdir -p "$DATA"
    chown postgres: "$DATA"
    chmod 700 "$DATA"
    run() { su postgres -s /bin/sh -c "$*"; }
else
    mkdir -p "$DATA"
    run() { sh -c "$*"; }
fi
SUPER=$(run 'id -un')

if [ ! -f "$DATA/PG_VERSION" ]; then
    run "'$BIN/initdb' -D '$DATA' -U '$SUPER' -E UTF8 --locale=C --auth-local=trust --auth-host=scram-sha-256" >/dev/null
fi
if ! run "'$BIN/pg_ctl' -D '$DATA' status" >/dev/null 2>&1; then
    run "'$BIN/pg_ctl' -D '$DATA' -l '$DATA/server.log' -w -o \"-p $PORT -c listen_addresses=127.0.0.1 -c unix_socket_directories='$DATA'\" start" >/dev/null
fi

psql() { run "'$BIN/psql' -h '$DATA' -p $PORT -U '$SUPER' -X -q -v ON_ERROR_STOP=1 $*"; }
if [ -z "$(psql "-d postgres -tAc \"select 1 from pg_database where datname = '$DB'\"")" ]; then
    # Character classes of UTF-8 (upper/lower of Cyrillic, as Oracle), sorting by code point.
    psql "-d postgres -c \"create database $DB template template0 lc_ctype 'C.UTF-8'\""
fi
# schema.sql first, then the other parts of the schema in name order.
for f in "$HERE/schema.sql" $(ls "$HERE"/*.sql | grep -v '/schema\.sql$' | sort); do
    psql "-d $DB -v admin_login='$ADMIN_LOGIN' -v admin_password='$ADMIN_PASSWORD' -f '$f'"
done
echo "Oracle stand-in database: Data Source=127.0.0.1:$PORT/$DB (User Id=$ADMIN_LOGIN)"
