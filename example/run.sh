#!/usr/bin/env bash
# Runs the example host under Mono against a private MariaDB on 127.0.0.1, which it starts and stops.
set -eu
cd "$(dirname "$0")/.."
source db/mariadb.sh
trap db_stop EXIT
db_start
dotnet build example/Example.csproj -v q -nologo >/dev/null
mono example/bin/Debug/net48/Example.exe
