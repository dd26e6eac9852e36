#!/bin/bash
# Starts the administration tool with the arguments it is given, e.g. BackupPath=<folder>.
set -e
cd "$(dirname "$0")/.."
source stubs/setup.sh
dotnet build src/Admin.csproj -nologo -v q
if [ -n "$DISPLAY" ]; then
    mono src/bin/Debug/net48/Admin.exe "$@"
else
    xvfb-run -a mono src/bin/Debug/net48/Admin.exe "$@"
fi
