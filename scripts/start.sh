#!/usr/bin/env bash
# Starts Training Manager on this machine: Firebird up, the database created from the schema if missing,
# then the program under Mono (use xvfb-run where there is no display).
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
bash scripts/firebird-up.sh
bash scripts/create-db.sh 001_BLL/db/TrainingManager.sql /var/lib/firebird/3.0/data/TrainingManager.fdb
dotnet build 003_TrainingManager/TrainingManager.csproj -nologo -v q >/dev/null
exec mono 003_TrainingManager/bin/Debug/TrainingManager.exe "$@"
