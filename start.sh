#!/bin/bash
# Builds ParkControl and the Daruma stand-in (stubs/daruma), then starts the program; under Xvfb
# when there is no display. The database file ParkControl.fdb lies in src/bin/Debug/net48.
set -e
cd "$(dirname "$0")"
dotnet build src/ParkControl.csproj -nologo -v q
out=src/bin/Debug/net48
gcc -shared -fPIC -o $out/libDarumaFramework.so stubs/daruma/DarumaFramework.c
cd $out
export LANG=${LANG:-pt_BR.UTF-8}
if [ -z "$DISPLAY" ]; then
  exec xvfb-run -a -s "-screen 0 1280x800x24" mono ParkControl.exe
fi
exec mono ParkControl.exe
