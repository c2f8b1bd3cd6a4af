#!/bin/bash
# Builds the program and starts it with the servers it uses (scripts/services.sh), under Xvfb
# when there is no display; the servers stop when the program ends.
cd "$(dirname "$0")/.." || exit 2
dotnet build src/DaoLiteMappingTool.csproj -nologo -v q -clp:ErrorsOnly || exit 1
bash scripts/services.sh start || exit 1
trap 'bash scripts/services.sh stop' EXIT
program="mono src/bin/Debug/net48/DaoLiteMappingTool.exe"
if [ -n "$DISPLAY" ]; then $program; else xvfb-run -a $program; fi
