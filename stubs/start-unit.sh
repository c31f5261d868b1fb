#!/usr/bin/env bash
# Starts the unit stand-in: builds the pty shim (ptyshim.so), makes a socat null-modem pair whose
# program end is the link COM1 in the run folder, and runs UnitStandIn on the far end with its seed.
# Usage: stubs/start-unit.sh [RUN-FOLDER [SEED]]   (default ./run and stubs/unit.seed)
# Lines "address hex-bytes" written to RUN-FOLDER/unit.in reach the stand-in's standard input;
# what it prints goes to RUN-FOLDER/unit.log. Programs using COM1 need LD_PRELOAD=RUN-FOLDER/ptyshim.so.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
mkdir -p "${1:-run}"
run=$(cd "${1:-run}" && pwd)
seed=${2:-$here/unit.seed}
gcc -shared -fPIC -O2 -o "$run/ptyshim.so" "$here/ptyshim.c" -ldl
exe=$here/UnitStandIn/bin/Release/net48/UnitStandIn.exe
[ -f "$exe" ] || dotnet build "$here/UnitStandIn/UnitStandIn.csproj" -c Release -nologo -v q >/dev/null
for f in socat unit; do [ -f "$run/$f.pid" ] && kill "$(cat "$run/$f.pid")" 2>/dev/null || true; done
rm -f "$run/COM1" "$run/UNIT1" "$run/unit.in"
mkfifo "$run/unit.in"
setsid socat pty,raw,echo=0,link="$run/COM1" pty,raw,echo=0,link="$run/UNIT1" </dev/null >/dev/null 2>&1 &
echo $! > "$run/socat.pid"
for i in $(seq 50); do [ -e "$run/UNIT1" ] && [ -e "$run/COM1" ] && break; sleep 0.1; done
setsid bash -c 'exec 3<>"$1"; exec mono "$2" "$3" "$4" <&3' _ "$run/unit.in" "$exe" "$run/UNIT1" "$seed" >"$run/unit.log" 2>&1 &
echo $! > "$run/unit.pid"
for i in $(seq 100); do grep -q ready "$run/unit.log" 2>/dev/null && break; sleep 0.1; done
echo "unit stand-in on $run/COM1; its standard input: $run/unit.in"
