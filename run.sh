#!/bin/bash
# GPSLog on Linux: "bash run.sh test" builds everything and runs the tests; "bash run.sh start [port]"
# opens the settings window, on the stand-in tracker unless a port is named. Both install Mono, Xvfb,
# socat and libgdiplus when they are missing, and lay a socat cable between GPSLog and the stand-in.
set -e
cd "$(dirname "$0")"
missing=""
for package in mono-devel xvfb socat libgdiplus; do
    dpkg -s $package > /dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    [ "$(id -u)" = 0 ] || sudo=sudo
    $sudo apt-get update
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y $missing
fi
dotnet build GPSLog.slnx -v quiet -nologo
gcc -shared -fPIC -o stubs/pty-serial.so stubs/pty-serial.c -ldl

cables=$(mktemp -d)
trap 'kill $(jobs -p) 2> /dev/null; rm -rf "$cables"' EXIT
cable() {
    socat pty,link=$cables/$1,raw,echo=0 pty,link=$cables/$2,raw,echo=0 &
    while [ ! -e $cables/$1 ] || [ ! -e $cables/$2 ]; do sleep 0.1; done
}
cable gpslog tracker
# The stand-in prints a line per command: on the terminal for a start, into a log for the tests.
[ "$1" = start ] && log=/dev/stdout || log=$cables/tracker.log
mono stubs/TrackerDevice/bin/Debug/net48/TrackerDevice.exe $cables/tracker > $log &
# Without a desktop the window opens under Xvfb.
[ -n "$DISPLAY" ] || xvfb="xvfb-run -a"
export LD_PRELOAD=$PWD/stubs/pty-serial.so

if [ "$1" = start ]; then
    $xvfb mono src/GPSLog/bin/Debug/net48/GPSLog.exe ${2:-$cables/gpslog}
else
    cable dead deadpeer
    runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
    GPSLOG_PORT=$cables/gpslog GPSLOG_DEAD_PORT=$cables/dead GPSLOG_DEAD_PEER=$cables/deadpeer \
        xvfb-run -a mono $runner tests/GPSLog.Tests/bin/Debug/net48/GPSLog.Tests.dll -noshadow | tee $cables/out
    total=$(grep -o 'Total: [0-9]*' $cables/out | grep -o '[0-9]*')
    failed=$(grep -o 'Failed: [0-9]*' $cables/out | grep -o '[0-9]*')
    errors=$(grep -o 'Errors: [0-9]*' $cables/out | grep -o '[0-9]*')
    echo "$((${total:-0} - ${failed:-0})) passed, ${failed:-0} failed"
    [ "$failed" = 0 ] && [ "$errors" = 0 ] && [ "${total:-0}" -gt 0 ]
fi
