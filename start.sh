#!/usr/bin/env bash
# Builds, starts the SQL Server stand-in with db/schema.sql and any further .sql files given
# (your data), then the program under Mono. The stand-in stops when the program closes.
set -euo pipefail
files=()
for f in "$@"; do files+=("$(realpath "$f")"); done
cd "$(dirname "$0")"
dotnet build MasterTables.slnx -nologo -v q
port=$(grep -o '127.0.0.1,[0-9]*' src/App.config | cut -d, -f2)
coproc server { exec dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$port" db/schema.sql "${files[@]}"; }
trap 'kill $server_PID 2>/dev/null' EXIT
read -r line <&"${server[0]}"
echo "$line"
cd src/bin/Debug/net48
mono MasterTables.exe
