#!/bin/bash
# Start script with the stand-ins for the DC node and its serial link: builds the modem-line
# library (ptyioctl.c) and the device stand-in (DcNode), starts Xvfb when DISPLAY is unset, links
# /dev/ttyUSB0 and /dev/ttyUSB1 to one device stand-in each through socat, runs the command it is
# given (by default the program) and on exit stops what it started.
# Records file: first argument ending in .txt, else $DC_RECORDS, else stubs/records.txt.
set -e
cd "$(dirname "$0")/.."
root=$(pwd)
records=${DC_RECORDS:-$root/stubs/records.txt}
if [[ "$1" == *.txt ]]; then records=$(realpath "$1"); shift; fi
work=$(mktemp -d)
pids=()
cleanup() {
    for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done
    rm -f /dev/ttyUSB0 /dev/ttyUSB1
    rm -rf "$work"
}
trap cleanup EXIT
trap "exit 1" INT TERM

if [ -z "$DISPLAY" ]; then
    Xvfb :99 -screen 0 1280x800x24 >/dev/null 2>&1 &
    pids+=($!)
    export DISPLAY=:99
fi

gcc -shared -fPIC -O2 -o "$work/ptyioctl.so" stubs/ptyioctl.c -ldl
dotnet build -nologo -v q stubs/DcNode/DcNode.csproj
if [ $# -eq 0 ]; then
    dotnet build -nologo -v q src/Comm.csproj
    set -- mono src/bin/Debug/net48/Comm.exe
fi

for n in 0 1; do
    socat pty,link=/dev/ttyUSB$n,raw,echo=0 \
        EXEC:"mono $root/stubs/DcNode/bin/Debug/net48/DcNode.exe $records" 2>"$root/stubs/DcNode$n.log" &
    pids+=($!)
done
for n in 0 1; do
    while [ ! -e /dev/ttyUSB$n ]; do sleep 0.1; done
done

export LD_PRELOAD="$work/ptyioctl.so"
export MONO_IOMAP=all
"$@"
