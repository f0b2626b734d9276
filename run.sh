#!/bin/sh
# Builds the program and starts it under Mono (with no display: xvfb-run -a ./run.sh).
set -e
cd "$(dirname "$0")"
dotnet build src/PLC.MainForm.csproj -nologo -v q
cd src/bin/Debug/net48
exec mono PLC.MainForm.exe
