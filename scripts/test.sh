#!/bin/bash
# Builds everything and runs every test under Xvfb, with the servers of scripts/services.sh,
# which it starts and stops; ends with a line "N passed, N failed".
cd "$(dirname "$0")/.." || exit 2
bash scripts/services.sh start || exit 1
trap 'bash scripts/services.sh stop' EXIT
log=$(mktemp)
xvfb-run -a dotnet test DaoLiteMappingTool.slnx 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
passed=$(grep -oP 'Passed:\s*\K\d+' "$log" | tail -1)
failed=$(grep -oP 'Failed:\s*\K\d+' "$log" | tail -1)
rm -f "$log"
echo "${passed:-0} passed, ${failed:-0} failed"
exit $rc
