#!/usr/bin/env bash
# The one test command: installs what is missing, starts Firebird, makes fresh test databases from the
# schema scripts, builds everything and runs all tests (under Xvfb, on Mono).
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
bash scripts/firebird-up.sh
data=/var/lib/firebird/3.0/data
[ -f 001_BLL/db/TrainingManager.sql ] && bash scripts/create-db.sh 001_BLL/db/TrainingManager.sql $data/tm_test.fdb --fresh
[ -f 001_BLL/db/AssetManager.sql ] && bash scripts/create-db.sh 001_BLL/db/AssetManager.sql $data/am_test.fdb --fresh
dotnet build TrainingManager.sln -nologo -v q
set -o pipefail
xvfb-run -a dotnet test TrainingManager.sln --no-build -nologo --blame-hang-timeout 20m 2>&1 | tee /tmp/tm-test.log
# closing line in the plain form: "N passed, N failed"
awk '/Passed!|Failed!/ { for (i=1;i<=NF;i++) { if ($i=="Failed:") f+=$(i+1); if ($i=="Passed:") p+=$(i+1) } }
     END { gsub(",","",p); printf "%d passed, %d failed\n", p, f }' /tmp/tm-test.log
