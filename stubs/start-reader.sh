#!/usr/bin/env bash
# Starts the reader stand-in (a plain replacement for the reader, see README) on a pseudo-terminal
# linked as /dev/ttyUSB7, then the program; in the program pick /dev/ttyUSB7 under OPEN PORT.
# The stand-in stops when the program exits. Creating the link in /dev needs root.
set -euo pipefail
cd "$(dirname "$0")/.."
PORT=/dev/ttyUSB7
gcc -shared -fPIC -o stubs/ptyfix/ptyfix.so stubs/ptyfix/ptyfix.c -ldl
dotnet build src
dotnet build stubs/ReaderStandIn
# A link left behind by an earlier run that was killed.
if [ -L "$PORT" ]; then rm -f "$PORT"; fi
socat pty,raw,echo=0,link="$PORT" EXEC:"mono $PWD/stubs/ReaderStandIn/bin/Debug/net48/ReaderStandIn.exe" &
SOCAT=$!
trap 'kill $SOCAT 2>/dev/null || true' EXIT
for i in $(seq 100); do
    if [ -e "$PORT" ]; then break; fi
    kill -0 $SOCAT 2>/dev/null || { echo "socat did not start" >&2; exit 1; }
    sleep 0.1
done
LD_PRELOAD="$PWD/stubs/ptyfix/ptyfix.so" mono src/bin/Debug/net48/CalriTor.exe
