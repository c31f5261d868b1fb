#!/usr/bin/env bash
# Starts the program as a user runs it, with the unit stand-in from stubs/: builds what is missing,
# starts Xvfb (:99) where there is no display, the stand-in on ./run/COM1, then the program in ./run.
set -euo pipefail
cd "$(dirname "$0")"
exe=TelnoZoGSMCommander/bin/Release/net48/TelnoZoGSMCommander.exe
[ -f "$exe" ] || dotnet build TelnoZoGSMCommander.sln -c Release -nologo -v q
. stubs/display.sh
[ -z "${started_display:-}" ] || echo "display $DISPLAY (screenshot: import -display $DISPLAY -window root shot.png)"
bash stubs/start-unit.sh run
cd run
LD_PRELOAD="$PWD/ptyshim.so" exec mono "../$exe"
