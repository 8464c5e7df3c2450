#!/usr/bin/env bash
# Starts ValmeTra with what it needs: PostgreSQL with the "valmetra" database (created with the
# sample data when missing), the SQL Server stand-in, then the program itself under Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/db.sh valmetra
dotnet build -v q -nologo src >/dev/null
FONTCONFIG_FILE=$PWD/scripts/fonts.conf exec mono src/bin/Debug/net48/ValmeTra.exe
