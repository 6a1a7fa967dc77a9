#!/usr/bin/env bash
# Starts the program against the stand-in PIC (pic/), joined by a pseudo-terminal pair that
# socat makes in the current folder: the program's side is COM<n>, the stand-in's PIC<n>.
# The program runs with the modem-line stand-in (modemlines.c) preloaded; the stand-in PIC reads
# this console (Enter resets it) and prints here. Closing the program ends them all.
# Usage: stubs/start.sh [n [first location byte] [second location byte]]   (n defaults to 2)
set -eu
stubs=$(cd "$(dirname "$0")" && pwd)
n=${1:-2}
[ $# -gt 0 ] && shift

[ -f "$stubs/modemlines.so" ] || gcc -shared -fPIC -o "$stubs/modemlines.so" "$stubs/modemlines.c" -ldl
[ -f "$stubs/../src/bin/Debug/net48/screamer.exe" ] || dotnet build "$stubs/../src"
[ -f "$stubs/pic/bin/Debug/net48/pic.exe" ] || dotnet build "$stubs/pic"

rm -f "COM$n" "PIC$n"
socat "pty,link=COM$n,raw,echo=0" "pty,link=PIC$n,raw,echo=0" &
pids=$!
trap 'kill $pids 2>/dev/null; rm -f "COM$n" "PIC$n"' EXIT
while [ ! -e "COM$n" ] || [ ! -e "PIC$n" ]; do sleep 0.1; done

LD_PRELOAD="$stubs/modemlines.so" mono "$stubs/../src/bin/Debug/net48/screamer.exe" &
program=$!
pids="$pids $program"
# A command started with & reads /dev/null unless given another input: fd 3 is this console.
exec 3<&0
mono "$stubs/pic/bin/Debug/net48/pic.exe" "PIC$n" "$@" <&3 &
pids="$pids $!"
wait $program
