#!/usr/bin/env bash
# Starts PostgreSQL, creates the role and the database (schema and sample data from db/valmetra.sql)
# and starts the SQL Server stand-in on loopback.
# Usage: scripts/db.sh DATABASE [fresh]   ("fresh" drops and re-creates the database)
set -euo pipefail
cd "$(dirname "$0")/.."
db=${1:-valmetra}
port=${SQLSERVER_PORT:-1433}

ver=$(ls /usr/lib/postgresql | sort -n | tail -1)
if ! pg_lsclusters -h | grep -q .; then
    pg_createcluster "$ver" main >/dev/null
fi
read -r cver cname cport cstatus _ < <(pg_lsclusters -h | head -1)
if [ "$cstatus" != online ]; then
    pg_ctlcluster "$cver" "$cname" start
fi
export PGPORT=$cport
pg() { su postgres -c "psql -v ON_ERROR_STOP=1 -qAt -p $cport $*"; }
pg "-c \"SELECT 1 FROM pg_roles WHERE rolname = 'valmetra'\"" | grep -q 1 \
    || pg "-c \"CREATE ROLE valmetra LOGIN PASSWORD 'valmetra'\""
if [ "${2:-}" = fresh ]; then
    pg "-c 'DROP DATABASE IF EXISTS $db WITH (FORCE)'"
fi
if ! pg "-c \"SELECT 1 FROM pg_database WHERE datname = '$db'\"" | grep -q 1; then
    pg "-c 'CREATE DATABASE $db OWNER valmetra'"
    PGPASSWORD=valmetra psql -v ON_ERROR_STOP=1 -q -h 127.0.0.1 -U valmetra -d "$db" -f db/valmetra.sql
fi

if ! (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null; then
    dotnet build -v q -nologo stubs/SqlServer >/dev/null
    nohup dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port "$port" --pg-port "$cport" >/tmp/valmetra-sqlserver.log 2>&1 &
    echo $! >/tmp/valmetra-sqlserver.pid
    for _ in $(seq 50); do
        (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null && break
        sleep 0.2
    done
fi
