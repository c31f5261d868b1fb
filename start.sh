#!/usr/bin/env bash
# Starts the program as a user runs it, with the unit stand-in from stubs/: builds what is missing,
# starts Xvfb (:99) where there is no display, the stand-in on ./run/COM1, then the program in ./run.
set -euo pipefail
cd "$(dirname "$0")"
exe=001_TelnoZoGSMCommander/bin/Release/net48/TelnoZoGSMCommander.exe
[ -f "$exe" ] || dotnet build TelnoZoGSMCommander.sln -c Release -nologo -v q
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  xdpyinfo >/dev/null 2>&1 || { Xvfb :99 -screen 0 1280x1024x24 -nolisten tcp -noreset >/dev/null 2>&1 & }
  for i in $(seq 50); do xdpyinfo >/dev/null 2>&1 && break; sleep 0.2; done
  echo "display $DISPLAY (screenshot: import -display $DISPLAY -window root shot.png)"
fi
bash stubs/start-unit.sh run
cd run
LD_PRELOAD="$PWD/ptyshim.so" exec mono "../$exe"
