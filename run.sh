#!/usr/bin/env bash
# Builds the program, the tests and the stand-ins of stubs/.
#   ./run.sh test             runs the tests (under Xvfb)
#   ./run.sh [bits] [alarm]   starts the program with the stand-in unit behind a pseudo-terminal
set -e
cd "$(dirname "$0")"
mkdir -p out
gcc -shared -fPIC -o out/ttyshim.so stubs/ttyshim.c -ldl
mcs -out:out/unit.exe stubs/Unit.cs
dotnet build tests/Tests.csproj -nologo -v q
export LD_PRELOAD=$PWD/out/ttyshim.so
xvfb=""
if [ "$1" = test ] || [ -z "$DISPLAY" ]; then xvfb="xvfb-run -a"; fi

if [ "$1" = test ]; then
    runner=$(dotnet nuget locals global-packages -l | sed 's/^[^/]*//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
    $xvfb env LD_PRELOAD=$LD_PRELOAD mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -noshadow | tee out/test.log
    rc=${PIPESTATUS[0]}
    awk -F'[:,] *' '/Total:/ { print $2-$4-$6-$8 " passed, " $4+$6 " failed, " $8 " skipped" }' out/test.log
    exit $rc
fi

link=$PWD/out/unit-tty
socat PTY,link="$link",raw,echo=0 EXEC:"mono $PWD/out/unit.exe${*:+ $*}" &
trap "kill $!" EXIT
ini=bin/Debug/net48/PowerUnitBeltType.ini
{ grep -v '^ComPort=' "$ini" 2>/dev/null || true; printf 'ComPort=%s\r\n' "$link"; } > out/ini && mv out/ini "$ini"
$xvfb env LD_PRELOAD=$LD_PRELOAD mono bin/Debug/net48/PowerUnitBeltType_PC_Software.exe
