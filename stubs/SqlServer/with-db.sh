#!/usr/bin/env bash
# Runs a command with the stand-in database up (written for this project): a fresh PostgreSQL
# holding schema.sql and the SQL Server stand-in in front of it, both removed afterwards.
# Usage: bash stubs/SqlServer/with-db.sh CMD ARGS...
# Settings: PG_PORT (default 55432), TDS_PORT (default 14330).
# The command gets ConnectionString (SqlClient, to the stand-in), PG_CONN (Npgsql, to PostgreSQL)
# and PGHOST/PGPORT/PGUSER/PGDATABASE (so a plain `psql` reaches the erp database).
set -euo pipefail

here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
PG_PORT="${PG_PORT:-55432}"
TDS_PORT="${TDS_PORT:-14330}"
export PATH="$PATH:/usr/local/bin:$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -n 1)"

if [ $# -eq 0 ]; then
    echo "usage: $0 CMD ARGS..." >&2
    exit 2
fi

build_log="$(mktemp)"
dotnet build "$here/SqlServer.csproj" -c Release -v q --nologo >"$build_log" 2>&1 || { cat "$build_log" >&2; rm -f "$build_log"; exit 1; }
rm -f "$build_log"

id postgres >/dev/null 2>&1 || useradd --system --no-create-home postgres
as_postgres() { runuser -u postgres -- "$@"; }

tmp="$(mktemp -d)"
stand_in=""
cleanup() {
    if [ -n "$stand_in" ]; then
        kill "$stand_in" 2>/dev/null || true
        wait "$stand_in" 2>/dev/null || true
    fi
    if [ -f "$tmp/data/postmaster.pid" ]; then
        as_postgres pg_ctl -D "$tmp/data" -m fast -w stop >/dev/null 2>&1 || true
    fi
    rm -rf "$tmp"
}
trap cleanup EXIT
chown postgres "$tmp"

as_postgres initdb -D "$tmp/data" -U postgres -A trust >"$tmp/initdb.log" 2>&1 || { cat "$tmp/initdb.log" >&2; exit 1; }
as_postgres pg_ctl -D "$tmp/data" -l "$tmp/postgres.log" -w \
    -o "-p $PG_PORT -c listen_addresses=127.0.0.1 -c unix_socket_directories=$tmp" start >/dev/null \
    || { cat "$tmp/postgres.log" >&2; exit 1; }
psql_erp() { psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p "$PG_PORT" -U postgres "$@"; }
psql_erp -d postgres -c "CREATE DATABASE erp"
psql_erp -d erp -f "$here/schema.sql" >/dev/null

export PG_CONN="Host=127.0.0.1;Port=$PG_PORT;Username=postgres;Database=erp"
export PGHOST=127.0.0.1 PGPORT="$PG_PORT" PGUSER=postgres PGDATABASE=erp
export TDS_PORT
dotnet "$here/bin/Release/net10.0/SqlServer.dll" >"$tmp/stand-in.log" 2>&1 &
stand_in=$!
for _ in $(seq 1 100); do
    if (echo >"/dev/tcp/127.0.0.1/$TDS_PORT") 2>/dev/null; then
        break
    fi
    if ! kill -0 "$stand_in" 2>/dev/null; then
        cat "$tmp/stand-in.log" >&2
        exit 1
    fi
    sleep 0.2
done
(echo >"/dev/tcp/127.0.0.1/$TDS_PORT") 2>/dev/null || { echo "SQL Server stand-in did not start" >&2; exit 1; }

export ConnectionString="Data Source=127.0.0.1,$TDS_PORT;Initial Catalog=erp;User ID=sa;Password=stand-in"
set +e
"$@"
rc=$?
set -e
exit $rc
