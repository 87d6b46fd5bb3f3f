#!/bin/bash
# Prepares the PostgreSQL that stands in for SQL Server: installs it when missing, starts it, creates the role
# and the database that IxmeTec/DBSISEA.udl names and, when the database is new, loads sqlserver.sql and
# the schema IxmeTec/DBSISEA.sql. With --novo the database is dropped and made again (used by .ci/run).
set -e
aqui=$(cd "$(dirname "$0")" && pwd)
raiz=$(cd "$aqui/../.." && pwd)
udl="$raiz/IxmeTec/DBSISEA.udl"

if ! command -v pg_ctlcluster >/dev/null; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
valor() { tr -d '\r' < "$udl" | tr ';' '\n' | sed -n "s/^$1=//p"; }
banco=$(valor 'Initial Catalog'); usuario=$(valor 'User ID'); senha=$(valor 'Password')

pg_lsclusters -h | while read -r versao nome _; do pg_ctlcluster "$versao" "$nome" start >/dev/null 2>&1 || true; done
export PGOPTIONS="-c client_min_messages=warning"
sql() { runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 "$@"; }
for _ in $(seq 30); do runuser -u postgres -- pg_isready -q && break; sleep 1; done

[ -n "$(sql -tAc "SELECT 1 FROM pg_roles WHERE rolname = '$usuario'")" ] ||
    sql -c "CREATE ROLE \"$usuario\" LOGIN PASSWORD '$senha'"
[ "$1" = "--novo" ] && sql -c "DROP DATABASE IF EXISTS \"$banco\" WITH (FORCE)"
if [ -z "$(sql -tAc "SELECT 1 FROM pg_database WHERE datname = '$banco'")" ]; then
    sql -c "CREATE DATABASE \"$banco\" OWNER \"$usuario\" ENCODING 'UTF8' TEMPLATE template0"
    sql -d "$banco" -f "$aqui/sqlserver.sql"
    sql -d "$banco" -c "SET ROLE \"$usuario\"" -f "$raiz/IxmeTec/DBSISEA.sql"
fi
