#!/bin/sh
# Builds the program and its tests, then runs the tests under Mono in a virtual display.
set -e
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow
