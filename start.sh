#!/usr/bin/env bash
# Builds ExAPI, creates its SQLite database from the schema script when it is missing, and starts
# the service on http://localhost:8080/ under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/ExAPI.csproj -c Release -v q -nologo
out=src/bin/Release/net48
[ -f "$out/EmailXray.db" ] || sqlite3 "$out/EmailXray.db" < "$out/EmailXrayEntities.sql"
exec mono "$out/ExAPI.exe"
