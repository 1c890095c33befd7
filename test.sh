#!/bin/bash
# Builds the program and its tests and runs them under Xvfb, each run on a fresh embedded database.
set -e
cd "$(dirname "$0")"
dotnet build tests/ParkControl.Tests.csproj -nologo -v q
out=tests/bin/Debug/net48
cd $out
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe
set +e
timeout -s KILL 900 xvfb-run -a -s "-screen 0 1280x800x24" mono "$runner" ParkControl.Tests.dll -parallel none | tee /tmp/parkcontrol-tests.log
rc=${PIPESTATUS[0]}
tr -d , < /tmp/parkcontrol-tests.log | awk '/Total:/ { for (i = 1; i < NF; i++) n[$i] = $(i + 1)
  print n["Total:"] - n["Failed:"] - n["Errors:"] - n["Skipped:"] " passed, " n["Failed:"] + n["Errors:"] " failed" }'
exit $rc
