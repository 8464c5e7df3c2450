#!/usr/bin/env bash
# Builds ValmeTra and its tests, starts PostgreSQL and the SQL Server stand-in with a fresh test
# database, runs the tests under Mono and Xvfb (with a home of their own, so the user's
# settings in ~/.mono/registry stay as they were), and stops what it started.
set -uo pipefail
cd "$(dirname "$0")/.."
export VALMETRA_TEST_DB=valmetra_test
port=${SQLSERVER_PORT:-1433}

pg_was_up=$(pg_lsclusters -h 2>/dev/null | awk '$4 == "online"' | head -1)
stub_was_up=$( (exec 3<>/dev/tcp/127.0.0.1/"$port") 2>/dev/null && echo yes)
home=$(mktemp -d)
cleanup() {
    if [ -z "$stub_was_up" ] && [ -f /tmp/valmetra-sqlserver.pid ]; then
        kill "$(cat /tmp/valmetra-sqlserver.pid)" 2>/dev/null
        rm -f /tmp/valmetra-sqlserver.pid
    fi
    if [ -z "$pg_was_up" ]; then
        read -r ver name _ < <(pg_lsclusters -h | head -1)
        pg_ctlcluster "$ver" "$name" stop 2>/dev/null
    fi
    rm -rf "$home"
}
trap cleanup EXIT

bash scripts/db.sh "$VALMETRA_TEST_DB" fresh || exit 1
dotnet build -v q -nologo tests/ValmeTra.Tests || exit 1
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
HOME=$home FONTCONFIG_FILE=$PWD/scripts/fonts.conf xvfb-run -a -s "-screen 0 800x600x24" \
    mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/ValmeTra.Tests/bin/Debug/net48/ValmeTra.Tests.dll -parallel none -noshadow | tee /tmp/valmetra-tests.log
status=${PIPESTATUS[0]}
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/valmetra-tests.log | tail -1)
if [ -n "$summary" ]; then
    read -r total errors failed skipped < <(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')
    echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
fi
exit "$status"
