#!/usr/bin/env bash
# Starts one form as the MES client shell would: bash start.sh <FrmConsWeightTrain|FrmConsWeightTrainSQ> [Key]
# (Key defaults to "menu@1"; "menu@8" opens the read-only variant). PostgreSQL is started and the
# database "sale" loaded (db/setup.sh) when it is not there yet; without a display it runs under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
if ! PGPASSWORD=postgres psql -h localhost -U postgres -d sale -c 'select 1' >/dev/null 2>&1; then
  bash db/setup.sh
fi
dotnet build examples/FormHost/FormHost.csproj -nologo -v q >/dev/null
export MONO_IOMAP=all
cd examples/FormHost/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then exec mono FormHost.exe "$@"; else exec xvfb-run -a mono FormHost.exe "$@"; fi
