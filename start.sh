#!/usr/bin/env bash
# Starts the program: builds it if needed, starts the SQL Server stand-in (stubs/SqlServerStandIn)
# on the port of App.config with the schema and the demo data, runs the window under Mono
# (under xvfb-run when there is no display) and stops the stand-in when the window closes.
set -euo pipefail
cd "$(dirname "$0")"
exe=002_LibraryDalverexProject/src/bin/Debug/net48/Test_MIRENO_Lib_Dalverex.exe
standin=stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll
[ -f "$exe" ] && [ -f "$standin" ] || dotnet build MIRENO.sln
port=$(grep -o '127\.0\.0\.1,[0-9]*' 002_LibraryDalverexProject/src/App.config | cut -d, -f2)

log=$(mktemp)
dotnet "$standin" "$port" 001_DatabaseMIRENO/MIRENO.sql stubs/MIRENO-data.sql > "$log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; rm -f "$log"' EXIT
until grep -q "listening on" "$log"; do
    kill -0 $server 2>/dev/null || { cat "$log"; exit 1; }
    sleep 0.2
done

if [ -n "${DISPLAY:-}" ]; then
    mono "$exe"
else
    xvfb-run -a mono "$exe"
fi
